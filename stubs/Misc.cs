// Stand-in for Unity's PlayerPrefs, JsonUtility, Debug, inspector attributes and TextAsset: plain, prefs kept in PlayerPrefs.json in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    // Values (int or string) live in memory; Save writes them all to PlayerPrefs.json in the
    // current working folder, read lazily at first access and again by Reload (a simulated restart).
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";
        private static Dictionary<string, object> values;

        private static string FilePath => Path.Combine(Directory.GetCurrentDirectory(), FileName);

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = Load();
                }
                return values;
            }
        }

        private static Dictionary<string, object> Load()
        {
            var result = new Dictionary<string, object>();
            if (!File.Exists(FilePath))
            {
                return result;
            }
            JObject root = JObject.Parse(File.ReadAllText(FilePath));
            foreach (var pair in root)
            {
                // Only integer and string tokens are read back; Unity's PlayerPrefs also keeps
                // floats, which this stub has no methods for.
                switch (pair.Value.Type)
                {
                    case JTokenType.Integer:
                        result[pair.Key] = pair.Value.Value<int>();
                        break;
                    case JTokenType.String:
                        result[pair.Key] = pair.Value.Value<string>();
                        break;
                }
            }
            return result;
        }

        internal static void Reload()
        {
            values = null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? "";
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
    }

    // Hands on to Newtonsoft.Json with Unity's rules: fields only (public or [SerializeField]),
    // missing members ignored.
    public static class JsonUtility
    {
        private class FieldsResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                foreach (FieldInfo f in objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                    {
                        members.Add(f);
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }
        }

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldsResolver(),
            MissingMemberHandling = MissingMemberHandling.Ignore,
        };

        /// <summary>
        /// Nested field types need no [Serializable] here, unlike Unity's JsonUtility, which skips
        /// fields whose class or struct lacks it; Newtonsoft also fills types Unity's serializer
        /// cannot, such as dictionaries.
        /// </summary>
        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, Settings);

    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
    }

    // Each message is one line on standard error, prefixed with its level.
    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();

        private static void Write(string level, string message)
        {
            if (unityLogger.logEnabled)
            {
                Console.Error.WriteLine("[" + level + "] " + message);
            }
        }

        private static string Text(object message) => message == null ? "Null" : message.ToString();

        public static void Log(object message) => Write("Log", Text(message));
        public static void LogWarning(object message) => Write("Warning", Text(message));
        public static void LogError(object message) => Write("Error", Text(message));
        public static void LogErrorFormat(string format, params object[] args) => Write("Error", string.Format(format, args));
        public static void LogException(Exception exception) => Write("Exception", Text(exception));
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        /// <summary>
        /// The tooltip text is dropped here; Unity's attribute keeps it in its tooltip field.
        /// </summary>
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public class TextAsset : Object
    {
        private string m_Text;

        public TextAsset(string text)
        {
            m_Text = text ?? "";
        }

        public string text => m_Text;
    }
}
