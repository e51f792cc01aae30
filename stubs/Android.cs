// Stand-in for Unity's Android bridge (UnityEngine.AndroidJavaObject, AndroidJavaClass) and the game's Android activity: records every call, answers through UnitySendMessage on the next frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal AndroidJavaObject()
        {
        }

        /// <summary>
        /// Unity invokes the named Java method on this object; here every call on any object goes
        /// to AndroidActivity.Receive, and only the method name and the arguments are used.
        /// </summary>
        public void Call(string method, params object[] args)
        {
            AndroidActivity.Receive(method, args);
        }

        public T Call<T>(string method, params object[] args)
        {
            object result = AndroidActivity.Receive(method, args);
            // Unity converts the Java method's return value to T; here a result that is not
            // already a T, which includes the null most methods give, becomes default(T).
            return result is T value ? value : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>
        /// The class name is ignored here; Unity looks up the named Java class.
        /// </summary>
        public AndroidJavaClass(string className)
        {
        }

        // The game asks UnityPlayer for currentActivity alone.
        public T GetStatic<T>(string field)
        {
            // The field name is ignored and a new AndroidJavaObject is returned as T; Unity reads
            // the named static Java field.
            return (T)(object)new AndroidJavaObject();
        }
    }

    // One call the activity received: the method name and its arguments as strings.
    public sealed class AndroidCall
    {
        public readonly string[] Args;
        public readonly string Text;

        internal AndroidCall(string method, object[] args)
        {
            args = args ?? new object[0];
            Args = new string[args.Length];
            StringBuilder sb = new StringBuilder(method).Append('(');
            for (int i = 0; i < args.Length; i++)
            {
                Args[i] = args[i] == null ? null : Convert.ToString(args[i], CultureInfo.InvariantCulture);
                if (i > 0)
                {
                    sb.Append(", ");
                }
                // Strings are quoted, numbers and booleans are not, e.g. EventMapValue("id", "key", "value", 3).
                if (args[i] == null)
                {
                    sb.Append("null");
                }
                else if (args[i] is string)
                {
                    sb.Append('"').Append(Args[i]).Append('"');
                }
                else
                {
                    sb.Append(Args[i]);
                }
            }
            Text = sb.Append(')').ToString();
        }
    }

    // The game's Android activity.
    public static class AndroidActivity
    {
        public static readonly List<AndroidCall> Calls = new List<AndroidCall>();
        public static event Action<string> CallReceived;

        // "true": a video is watched to the end; a test may set "false".
        public static string VideoResult = "true";
        // Payments fail (unpaid) unless a test itself sets this.
        public static bool PaymentSucceeds;

        private struct Reply
        {
            public string Target;
            public string Method;
            public string Arg;
        }

        private static List<Reply> s_Pending = new List<Reply>();
        private static string s_Target;

        public static string Format(AndroidCall call)
        {
            return call.Text;
        }

        public static void Reset()
        {
            Calls.Clear();
            s_Pending.Clear();
            s_Target = null;
            VideoResult = "true";
            PaymentSucceeds = false;
        }

        // Called by the frame loop at the start of each frame: delivers the replies queued before it.
        // Replies queued while these are handled wait for the next frame.
        internal static void Tick()
        {
            if (s_Pending.Count == 0)
            {
                return;
            }
            List<Reply> due = s_Pending;
            s_Pending = new List<Reply>();
            foreach (Reply reply in due)
            {
                GameObject go = reply.Target == null ? null : GameObject.Find(reply.Target);
                if (go == null)
                {
                    Debug.LogWarning("UnitySendMessage: object " + reply.Target + " not found (" + reply.Method + ")");
                    continue;
                }
                try
                {
                    go.SendMessage(reply.Method, reply.Arg);
                }
                catch (Exception e)
                {
                    Debug.LogWarning("UnitySendMessage " + reply.Method + ": " + e);
                }
            }
        }

        internal static object Receive(string method, object[] args)
        {
            AndroidCall call = new AndroidCall(method, args);
            Calls.Add(call);
            Action<string> handler = CallReceived;
            if (handler != null)
            {
                handler(call.Text);
            }

            string[] a = call.Args;
            switch (method)
            {
                case "sdkInit":
                    s_Target = Arg(a, 0);
                    break;
                case "sdkQuit":
                    Send("unityQuit", "");
                    break;
                case "ShowVideoAd":
                    Send(Arg(a, 1), "true");
                    break;
                case "PlayVideoAd":
                    Send(Arg(a, 0), VideoResult);
                    break;
                case "ShowAds":
                    switch (Arg(a, 1))
                    {
                        case "8":
                            Send(Arg(a, 0), "true");
                            break;
                        case "7":
                        case "14":
                            Send(Arg(a, 0), VideoResult);
                            break;
                        case "17":
                            Send(Arg(a, 0), "false");
                            break;
                    }
                    break;
                case "Payment":
                    Send(PaymentSucceeds ? "PaymentSuccess" : "PaymentFail", Arg(a, 0));
                    break;
                case "CheckNotifyReceive":
                    return false;
            }
            return null;
        }

        private static string Arg(string[] args, int index)
        {
            return index < args.Length ? args[index] : null;
        }

        private static void Send(string method, string arg)
        {
            if (string.IsNullOrEmpty(method))
            {
                return;
            }
            s_Pending.Add(new Reply { Target = s_Target, Method = method, Arg = arg ?? "" });
        }
    }
}
