/*
 * One marker in the level-progress column. SetCommon and SetSpecial resize it to a square. A
 * special marker also shows a child sign that spins each frame on unscaled time. Marking a special
 * marker as passed hides the sign and stops the spinning.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UI_LevelSign : MonoBehaviour
{
	public Image image;

	public RectTransform sign;

    private float speed = -20;
    
    private float rotation;

	private RectTransform rectTrans;

	private bool isSpecial;
	public Color color
	{
		set
		{
			image.color = value;
		}
	}

    /// <summary>
    /// This only acts when the marker is special and the value is true. Setting false, or passing a
    /// common marker, leaves the marker unchanged.
    /// </summary>
    public bool hasPassed
    {
        set
        {
            if(isSpecial && value)
            {
                isSpecial = !value;
                sign.gameObject.SetActive(!value);
            }
        }    
    }

	private void Awake()
	{
		// SetCommon and SetSpecial use this cached RectTransform, so they rely on Awake having run
		// first.
		if (rectTrans == null)
		{
			rectTrans = transform as RectTransform;
		}
	}

	public void SetCommon(float size)
	{
		rectTrans.sizeDelta = Vector2.one * size;
		isSpecial = false;
		sign.gameObject.SetActive(false);
	}

	public void SetSpecial(float size)
	{
		rectTrans.sizeDelta = Vector2.one * size;
		sign.transform.localRotation = Quaternion.Euler(Vector3.zero);
		isSpecial = true;
        rotation = 0;
        sign.gameObject.SetActive(true);
    }

	private void Update()
	{
		if (!isSpecial)
		{
			return;
		}
        // With speed -20, the sign turns 20 degrees per unscaled second in the negative direction.
        rotation += Time.unscaledDeltaTime * speed;
        if (rotation >= 360)
        {
            rotation -= 360;
        }
        sign.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, rotation));
	}
}
