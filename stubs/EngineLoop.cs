// Stand-in for the Unity player loop: UnityEngine.Time, coroutines and Invoke, and EngineLoop, the frame
// loop the host steps with a fixed real-time frame of 1/60 s. All time is simulated, never the wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 1f / 3f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Unlike Unity's CustomYieldInstruction, which implements IEnumerator (MoveNext returns
    /// keepWaiting), this class has only keepWaiting, so it cannot be iterated or passed where an
    /// IEnumerator is expected.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float m_Until;

        public WaitForSecondsRealtime(float time)
        {
            m_Until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup < m_Until; }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal string m_MethodName;
        internal IEnumerator m_Routine;
        internal object m_Wait;
        internal float m_ResumeAt;
        internal int m_StepFrame;
        internal bool m_Done;
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { m_Owner = owner, m_MethodName = methodName, m_Routine = routine };
            s_Running.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_Running.Where(c => c.m_Owner == (object)owner && which(c)).ToArray())
            {
                c.m_Done = true;
                s_Running.Remove(c);
            }
        }

        // Runs the coroutine until its next yield, and records what it waits for.
        private static void Step(Coroutine c)
        {
            c.m_StepFrame = Time.frameCount;
            bool more;
            try
            {
                more = c.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                EngineLoop.ReportException(e);
                more = false;
            }
            if (!more)
            {
                c.m_Done = true;
                s_Running.Remove(c);
                return;
            }
            c.m_Wait = c.m_Routine.Current;
            if (c.m_Wait is WaitForSeconds seconds)
            {
                c.m_ResumeAt = Time.time + seconds.m_Seconds;
            }
        }

        private static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.m_Wait is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame || c.m_StepFrame == Time.frameCount)
            {
                return false;
            }
            switch (c.m_Wait)
            {
                case WaitForSeconds _:
                    return Time.time >= c.m_ResumeAt;
                case CustomYieldInstruction custom:
                    return !custom.keepWaiting;
                default:
                    // A yielded Coroutine lands here, so the outer routine resumes on the next
                    // frame whether or not that coroutine has finished, unlike Unity, which waits
                    // for it to end.
                    return true;
            }
        }

        internal static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in s_Running.ToArray())
            {
                if (c.m_Done)
                {
                    continue;
                }
                if (c.m_Owner.m_Destroyed)
                {
                    c.m_Done = true;
                    s_Running.Remove(c);
                    continue;
                }
                if (Ready(c, endOfFrame))
                {
                    Step(c);
                }
            }
        }
    }

    public static class EngineLoop
    {
        public const float FrameTime = 1f / 60f;

        // Set by Application.Quit: the host ends its loop.
        public static bool quitRequested;

        // Exceptions thrown by script callbacks; each is logged and the frame goes on, as in Unity.
        public static readonly List<Exception> exceptions = new List<Exception>();

        private class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
        }

        private static readonly List<Invocation> s_Invokes = new List<Invocation>();
        private static readonly List<(Object obj, float at)> s_Destroys = new List<(Object, float)>();
        private static readonly List<GameObject> s_Pending = new List<GameObject>();
        private static int s_DeferDepth;
        private static float s_FixedTime;

        internal static bool Deferring
        {
            get { return s_DeferDepth > 0; }
        }

        internal static void ReportException(Exception e)
        {
            exceptions.Add(e);
            Debug.LogException(e);
        }

        // Objects made between BeginDefer and EndDefer are woken (Awake, OnEnable) only at the end, in
        // creation order, once the whole hierarchy and its fields are set, as Unity deserializes first.
        public static void BeginDefer()
        {
            s_DeferDepth++;
        }

        public static void EndDefer()
        {
            if (--s_DeferDepth > 0)
            {
                return;
            }
            GameObject[] pending = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (GameObject go in pending)
            {
                if (!go.m_Destroyed)
                {
                    Lifecycle.Refresh(go);
                }
            }
        }

        internal static void OnCreated(GameObject go)
        {
            if (Deferring)
            {
                s_Pending.Add(go);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_Destroys.Add((obj, Time.time + delay));
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            s_Invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + delay });
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 0.001f);
            for (int i = 0; i < frames && !quitRequested; i++)
            {
                Step();
            }
        }

        // One frame, in Unity's order.
        public static void Step()
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = FrameTime;
            Time.realtimeSinceStartup += FrameTime;
            float delta = Math.Min(FrameTime, Time.maximumDeltaTime) * Time.timeScale;

            Input.BeginFrame();
            AndroidActivity.Tick();
            SceneManager.ProcessLoads();
            RunStarts();

            s_FixedTime += delta;
            while (s_FixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                s_FixedTime -= Time.fixedDeltaTime;
                // Time.time keeps the value from the previous frame during these FixedUpdate
                // calls, unlike Unity, where Time.time read inside FixedUpdate gives
                // Time.fixedTime.
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
            }

            Time.deltaTime = delta;
            Time.time += delta;
            Broadcast("Update");
            RunInvokes();
            Coroutines.Resume(false);
            Broadcast("LateUpdate");
            Coroutines.Resume(true);
            RunDestroys(false);
        }

        private static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour mb in Lifecycle.s_Behaviours.ToArray())
                {
                    if (mb.m_Live && !mb.m_Started && !mb.m_Destroyed)
                    {
                        mb.m_Started = true;
                        any = true;
                        Lifecycle.Send(mb, "Start");
                    }
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in Lifecycle.s_Behaviours.ToArray())
            {
                if (mb.m_Live && mb.m_Started && !mb.m_Destroyed)
                {
                    MethodInfo m = Lifecycle.FindMethod(mb.GetType(), message);
                    if (m != null)
                    {
                        Lifecycle.Call(mb, m);
                    }
                }
            }
        }

        private static void RunInvokes()
        {
            foreach (Invocation i in s_Invokes.Where(i => Time.time >= i.at).OrderBy(i => i.at).ToArray())
            {
                s_Invokes.Remove(i);
                if (i.owner.m_Destroyed)
                {
                    continue;
                }
                MethodInfo m = Lifecycle.FindMethod(i.owner.GetType(), i.method);
                if (m != null)
                {
                    Lifecycle.Call(i.owner, m);
                }
                else
                {
                    Debug.LogError("Trying to Invoke method: " + i.method + " couldn't be called.");
                }
            }
        }

        private static void RunDestroys(bool all)
        {
            foreach (var d in s_Destroys.Where(d => all || Time.time >= d.at).ToArray())
            {
                s_Destroys.Remove(d);
                DestroyNow(d.obj, !all);
            }
            GameObject.s_All.RemoveAll(go => go.m_Destroyed);
            Lifecycle.s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
        }

        private static void DestroyNow(Object obj, bool callbacks)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (callbacks)
                {
                    go.m_ActiveSelf = false;
                    Lifecycle.RefreshTree(go);
                }
                foreach (Transform child in go.transform.m_Children.ToArray())
                {
                    DestroyNow(child.gameObject, callbacks);
                }
                foreach (Component c in go.m_Components.ToArray())
                {
                    DestroyNow(c, callbacks);
                }
                if ((object)go.transform.m_Parent != null)
                {
                    go.transform.m_Parent.m_Children.Remove(go.transform);
                }
                go.m_Destroyed = true;
                return;
            }
            if (obj is MonoBehaviour mb && callbacks)
            {
                if (mb.m_Live)
                {
                    mb.m_Live = false;
                    Lifecycle.Send(mb, "OnDisable");
                }
                if (mb.m_Awoken)
                {
                    Lifecycle.Send(mb, "OnDestroy");
                }
            }
            if (obj is Component component && !(obj is Transform))
            {
                component.gameObject.m_Components.Remove(component);
                Coroutines.s_Running.RemoveAll(c => c.m_Owner == (object)component);
            }
            obj.m_Destroyed = true;
        }

        // A fresh program: every object is gone (Unity's == makes the game's static caches null),
        // time starts again, and the stand-ins' state is cleared.
        public static void Reset()
        {
            s_DeferDepth = 0;
            s_Pending.Clear();
            s_Invokes.Clear();
            s_Destroys.Clear();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (!go.m_Destroyed)
                {
                    DestroyNow(go, false);
                }
            }
            RunDestroys(true);
            Coroutines.s_Running.Clear();
            exceptions.Clear();
            quitRequested = false;
            s_FixedTime = 0;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            Time.deltaTime = 0;
            Time.unscaledDeltaTime = 0;
            Time.time = 0;
            Time.realtimeSinceStartup = 0;
            Time.frameCount = 0;
            Input.Reset();
            SceneManager.Reset();
            Resources.Reset();
            AndroidActivity.Reset();
            AudioController.ResetState();
            PlayerPrefs.Reload();
            Debug.unityLogger.logEnabled = true;
        }
    }
}
