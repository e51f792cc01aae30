// Stand-in for Unity's UI (UnityEngine.UI Graphic, Text, Image, Button, CanvasScaler; UnityEngine.CanvasGroup): state only, nothing is drawn.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Keeps UI state as plain fields; only Image's fill amount adds logic, clamping each value
    /// into 0 to 1.
    /// </summary>
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        private float m_FillAmount = 1f;

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : MonoBehaviour
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
    }

    public class CanvasScaler : MonoBehaviour
    {
        public Vector2 referenceResolution = new Vector2(800f, 600f);
    }
}
