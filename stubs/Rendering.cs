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

        // An unset "_Color" is white (the shaders' default).
        public Color GetColor(string name)
        {
            Color value;
            if (m_Colors.TryGetValue(name, out value))
            {
                return value;
            }
            return Color.white;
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
            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient();
            }
        }

        // Nothing is drawn, so the start colour is taken and not kept.
        public struct MainModule
        {
            public MinMaxGradient startColor
            {
                set { }
            }
        }

        [NonSerialized] private bool m_IsPlaying;

        public MainModule main
        {
            get { return new MainModule(); }
        }

        /// <summary>
        /// Once Play has run, isPlaying stays true in this stub, since nothing ever sets it back to
        /// false. In Unity it turns false when the system is stopped, or when a non-looping system
        /// has finished and its particles have died.
        /// </summary>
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
