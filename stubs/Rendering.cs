// Stand-in for Unity's rendering (UnityEngine.Material, Renderer, MeshRenderer, TrailRenderer, Animator, ParticleSystem, SleepTimeout): state only, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        private Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value)
        {
            m_Colors[name] = value;
        }

        // An unset "_Color" is white (the shaders' default); other unset colours are clear.
        public Color GetColor(string name)
        {
            Color value;
            if (m_Colors.TryGetValue(name, out value))
            {
                return value;
            }
            return name == "_Color" ? Color.white : new Color(0f, 0f, 0f, 0f);
        }

        public void SetFloat(string name, float value)
        {
            m_Floats[name] = value;
        }

    }

    public class Renderer : Component
    {
        public bool enabled = true;

        // Set by the host when it builds objects.
        public Material[] sharedMaterials = new Material[0];

        // Per-renderer copies made on first access of material/materials (Unity's instancing);
        // not copied by Instantiate, so a copy instances its own.
        [NonSerialized] private Material[] m_Instances;

        public Material sharedMaterial
        {
            get { return sharedMaterials != null && sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
            set
            {
                if (sharedMaterials == null || sharedMaterials.Length == 0)
                {
                    sharedMaterials = new Material[1];
                }
                sharedMaterials[0] = value;
                m_Instances = null;
            }
        }

        public Material[] materials
        {
            get
            {
                if (m_Instances == null)
                {
                    Material[] shared = sharedMaterials ?? new Material[0];
                    m_Instances = new Material[shared.Length];
                    for (int i = 0; i < shared.Length; i++)
                    {
                        if (shared[i] != null)
                        {
                            m_Instances[i] = new Material(shared[i]);
                            m_Instances[i].name = shared[i].name + " (Instance)";
                        }
                    }
                }
                return m_Instances;
            }
            set { m_Instances = (Material[])value.Clone(); }
        }

        public Material material
        {
            get
            {
                Material[] instances = materials;
                return instances.Length > 0 ? instances[0] : null;
            }
            set
            {
                if (materials.Length == 0)
                {
                    m_Instances = new Material[1];
                }
                m_Instances[0] = value;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
        public Color startColor = Color.white;
        public Color endColor = Color.white;

        public void Clear()
        {
            // No trail points are kept, so there is nothing to remove.
        }
    }

    // Animations are not played; a trigger has no visible effect here.
    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }
    }

    public class ParticleSystem : Component
    {
        public struct MinMaxGradient
        {
            private Color m_Color;

            public MinMaxGradient(Color color)
            {
                m_Color = color;
            }

            public Color color
            {
                get { return m_Color; }
                set { m_Color = value; }
            }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }

        // Bound to its system: setting startColor writes through.
        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system)
            {
                m_System = system;
            }

            public MinMaxGradient startColor
            {
                get { return m_System.m_StartColor; }
                set { m_System.m_StartColor = value; }
            }
        }

        private MinMaxGradient m_StartColor = new MinMaxGradient(Color.white);
        [NonSerialized] private bool m_IsPlaying;

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public bool isPlaying
        {
            get { return m_IsPlaying; }
        }

        public void Play()
        {
            Play(true);
        }

        public void Play(bool withChildren)
        {
            ForEach(withChildren, system => system.m_IsPlaying = true);
        }

        public void Stop()
        {
            ForEach(true, system => system.m_IsPlaying = false);
        }

        public void Clear(bool withChildren = true)
        {
            // No particles are simulated, so there is nothing to remove.
        }

        private void ForEach(bool withChildren, Action<ParticleSystem> action)
        {
            action(this);
            if (withChildren)
            {
                ForEachBelow(transform, action);
            }
        }

        // Every system among the descendants, as Unity's withChildren.
        private static void ForEachBelow(Transform parent, Action<ParticleSystem> action)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                ParticleSystem system = child.GetComponent<ParticleSystem>();
                if (system != null)
                {
                    action(system);
                }
                ForEachBelow(child, action);
            }
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
