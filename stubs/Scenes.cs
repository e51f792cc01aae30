// Stand-in for Unity's scene and asset loading (UnityEngine.SceneManagement, AsyncOperation, Resources):
// a scene is built by the builder the host registered under its name; resources are what the host registered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private Action<AsyncOperation> m_Completed;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone)
                {
                    value(this);
                }
                else
                {
                    m_Completed += value;
                }
            }
            remove { m_Completed -= value; }
        }

        internal void Complete()
        {
            progress = 1f;
            isDone = true;
            m_Completed?.Invoke(this);
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

        // Host side: an asset the game can Load by path (a prefab kept inactive, a TextAsset, ...).
        public static void Register(string path, Object asset)
        {
            s_Assets[path] = asset;
        }

        public static Object Load(string path)
        {
            return s_Assets.TryGetValue(path, out Object asset) && asset != null ? asset : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            Object asset = Load(path);
            // Only a component on a registered GameObject is returned; an asset that is itself a
            // T, such as a registered TextAsset, gives null here, whereas Unity's
            // Resources.Load<T> returns it.
            return asset is GameObject go ? go.GetComponent<T>() : null;
        }

        internal static void Reset()
        {
            s_Assets.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal SceneData m_Data;

        public string name
        {
            get { return m_Data?.name; }
        }

        public bool isLoaded
        {
            get { return m_Data != null && m_Data.loaded; }
        }

        public bool IsValid()
        {
            return m_Data != null;
        }

        public GameObject[] GetRootGameObjects()
        {
            SceneData data = m_Data;
            return GameObject.s_All.Where(go => !go.m_Destroyed && (object)go.transform.parent == null && go.m_Scene.m_Data == data).ToArray();
        }

        public static bool operator ==(Scene a, Scene b)
        {
            return a.m_Data == b.m_Data;
        }

        public static bool operator !=(Scene a, Scene b)
        {
            return a.m_Data != b.m_Data;
        }

        public override bool Equals(object obj)
        {
            return obj is Scene s && s == this;
        }

        public override int GetHashCode()
        {
            return m_Data == null ? 0 : m_Data.GetHashCode();
        }
    }

    internal class SceneData
    {
        public string name;
        public bool loaded;
    }

    public static class SceneManager
    {
        private class Load
        {
            public AsyncOperation operation;
            public string name;
            public LoadSceneMode mode;
        }

        private static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        private static readonly List<SceneData> s_Loaded = new List<SceneData>();
        private static readonly List<Load> s_Loads = new List<Load>();
        private static Scene s_Active = NewScene("Untitled");
        private static Scene s_Building;

        internal static readonly Scene dontDestroyScene = new Scene { m_Data = new SceneData { name = "DontDestroyOnLoad", loaded = true } };

        internal static Scene sceneForNewObjects
        {
            get { return s_Building.IsValid() ? s_Building : s_Active; }
        }

        // Host side: the code that builds a scene's objects when it is loaded.
        public static void RegisterBuilder(string sceneName, Action builder)
        {
            s_Builders[sceneName] = builder;
        }

        public static Scene GetActiveScene()
        {
            return s_Active;
        }

        public static Scene GetSceneByName(string name)
        {
            return new Scene { m_Data = s_Loaded.LastOrDefault(s => s.name == name) };
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded)
            {
                return false;
            }
            s_Active = scene;
            return true;
        }

        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            // Any object moves its whole hierarchy by way of its root here, and the target scene
            // is not checked; Unity accepts only root objects.
            go.transform.root.gameObject.m_Scene = scene;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            // The scene is built before this call returns; Unity completes LoadScene in the next
            // frame.
            Build(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var load = new Load { operation = new AsyncOperation(), name = sceneName, mode = mode };
            s_Loads.Add(load);
            return load.operation;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            return UnloadSceneAsync(GetSceneByName(sceneName));
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            var operation = new AsyncOperation();
            if (scene.isLoaded)
            {
                Unload(scene);
                if (s_Active == scene)
                {
                    s_Active = new Scene { m_Data = s_Loaded.FirstOrDefault() };
                }
            }
            // The operation is finished before it is returned, and the last loaded scene may be
            // unloaded too; Unity finishes the unload over later frames and refuses to unload the
            // last loaded scene.
            operation.Complete();
            return operation;
        }

        private static Scene NewScene(string name)
        {
            var data = new SceneData { name = name, loaded = true };
            s_Loaded.Add(data);
            return new Scene { m_Data = data };
        }

        private static void Unload(Scene scene)
        {
            foreach (GameObject root in scene.GetRootGameObjects())
            {
                Object.Destroy(root);
            }
            scene.m_Data.loaded = false;
            s_Loaded.Remove(scene.m_Data);
        }

        private static void Build(string sceneName, LoadSceneMode mode)
        {
            if (!s_Builders.TryGetValue(sceneName, out Action builder))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData data in s_Loaded.ToArray())
                {
                    Unload(new Scene { m_Data = data });
                }
            }
            Scene scene = NewScene(sceneName);
            if (mode == LoadSceneMode.Single || !s_Active.isLoaded)
            {
                s_Active = scene;
            }
            EngineLoop.BeginDefer();
            s_Building = scene;
            try
            {
                builder();
            }
            finally
            {
                s_Building = default(Scene);
                EngineLoop.EndDefer();
            }
        }

        // Called each frame: an async load gets ready over a few frames, stops at 0.9 while activation is
        // held back, and is built once activation is allowed.
        internal static void ProcessLoads()
        {
            foreach (Load load in s_Loads.ToArray())
            {
                AsyncOperation op = load.operation;
                if (op.progress < 0.9f)
                {
                    op.progress = Math.Min(0.9f, op.progress + 0.3f);
                    continue;
                }
                if (!op.allowSceneActivation)
                {
                    continue;
                }
                s_Loads.Remove(load);
                Build(load.name, load.mode);
                op.Complete();
            }
        }

        internal static void Reset()
        {
            s_Loads.Clear();
            s_Loaded.Clear();
            s_Building = default(Scene);
            s_Active = NewScene("Untitled");
        }
    }
}
