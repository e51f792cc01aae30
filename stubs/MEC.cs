// Replaces the More Effective Coroutines package (MEC.Timing): IEnumerator<float> coroutines with tags, stepped by a hidden MonoBehaviour on scaled local time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MEC
{
    /// <summary>
    /// Carries no data, and RunCoroutine returns this empty value in every case, unlike MEC's
    /// handle, which identifies its coroutine for later kill or running checks; in this stub a
    /// routine can be stopped only through its tag.
    /// </summary>
    public struct CoroutineHandle
    {
    }

    public class Timing : MonoBehaviour
    {
        // Yielded to resume on the next frame.
        public const float WaitForOneFrame = float.NegativeInfinity;

        private sealed class Routine
        {
            public IEnumerator<float> body;
            public string tag;
            public float resumeAt;
            public int lastFrame;
            public bool done;
        }

        private static Timing instance;

        [NonSerialized]
        private readonly List<Routine> routines = new List<Routine>();
        [NonSerialized]
        private float localTime;

        private static Timing Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("[Timing]");
                    instance = go.AddComponent<Timing>();
                    UnityEngine.Object.DontDestroyOnLoad(go);
                }
                return instance;
            }
        }

        // Scaled time since the ticker was made; yielded values are compared with it.
        public static float LocalTime
        {
            get { return Instance.localTime; }
        }

        public static float WaitForSeconds(float waitTime)
        {
            return LocalTime + waitTime;
        }

        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine)
        {
            return RunCoroutine(coroutine, null);
        }

        // The first step runs at once; later steps in the ticker's Update, never twice in one frame.
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine, string tag)
        {
            if (coroutine == null)
            {
                return new CoroutineHandle();
            }
            Timing timing = Instance;
            Routine r = new Routine { body = coroutine, tag = tag };
            timing.routines.Add(r);
            timing.Advance(r);
            return new CoroutineHandle();
        }

        public static int KillCoroutines(string tag)
        {
            if (instance == null)
            {
                return 0;
            }
            int count = 0;
            foreach (Routine r in instance.routines)
            {
                if (!r.done && r.tag == tag)
                {
                    r.done = true;
                    count++;
                }
            }
            return count;
        }

        private void Advance(Routine r)
        {
            r.lastFrame = Time.frameCount;
            try
            {
                if (r.body.MoveNext())
                {
                    r.resumeAt = r.body.Current;
                }
                else
                {
                    r.done = true;
                }
            }
            catch (Exception e)
            {
                r.done = true;
                EngineLoop.ReportException(e);
            }
        }

        private void Update()
        {
            localTime += Time.deltaTime;
            int count = routines.Count;
            for (int i = 0; i < count; i++)
            {
                Routine r = routines[i];
                if (r.done || r.lastFrame == Time.frameCount)
                {
                    continue;
                }
                if (float.IsNegativeInfinity(r.resumeAt) || localTime >= r.resumeAt)
                {
                    Advance(r);
                }
            }
            routines.RemoveAll(r => r.done);
        }
    }
}
