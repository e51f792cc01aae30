// Stand-in for Unity's events (UnityEngine.Events UnityAction, UnityEvent): runtime listeners only, no persistent (inspector) calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    // The listener lists are not serialized, so a copy made by Instantiate starts with none; they are
    // also created on demand in case a copy is made without running the initializers.
    [Serializable]
    public class UnityEvent
    {
        [NonSerialized] private List<UnityAction> m_Listeners = new List<UnityAction>();

        private List<UnityAction> Listeners
        {
            get { return m_Listeners ?? (m_Listeners = new List<UnityAction>()); }
        }

        public void AddListener(UnityAction call)
        {
            Listeners.Add(call);
        }

        public void Invoke()
        {
            // A snapshot, so listeners added or removed during the call take effect next time.
            foreach (UnityAction call in Listeners.ToArray())
            {
                call();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0>
    {
        [NonSerialized] private List<UnityAction<T0>> m_Listeners = new List<UnityAction<T0>>();

        private List<UnityAction<T0>> Listeners
        {
            get { return m_Listeners ?? (m_Listeners = new List<UnityAction<T0>>()); }
        }

        public void AddListener(UnityAction<T0> call)
        {
            Listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in Listeners.ToArray())
            {
                call(arg0);
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1>
    {
        [NonSerialized] private List<UnityAction<T0, T1>> m_Listeners = new List<UnityAction<T0, T1>>();

        private List<UnityAction<T0, T1>> Listeners
        {
            get { return m_Listeners ?? (m_Listeners = new List<UnityAction<T0, T1>>()); }
        }

        public void AddListener(UnityAction<T0, T1> call)
        {
            Listeners.Add(call);
        }

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (UnityAction<T0, T1> call in Listeners.ToArray())
            {
                call(arg0, arg1);
            }
        }
    }
}
