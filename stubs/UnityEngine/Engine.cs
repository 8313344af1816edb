// Stand-in for the Unity engine's scene management and player loop. Engine is the stand-in's own
// class: the host program registers scene builders with it and runs its frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}

namespace UnityEngine
{
    /// <summary>
    /// Plays Unity's part: a pending scene load first, then Awake, Start and Update by name on the
    /// scripts of active objects, then the Invokes that are due. Time advances 1/60 s a frame.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string pendingScene, activeScene;
        internal static float time;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

        public static bool SceneLoadPending => pendingScene != null;

        /// <summary>Drops every object and Invoke, then loads the scene on the next frame.</summary>
        public static void Start(string scene)
        {
            objects.Clear();
            kept.Clear();
            invokes.Clear();
            time = 0;
            pendingScene = scene;
        }

        internal static void Register(GameObject go) => objects.Add(go);

        /// <summary>Takes an object out of the scene, as a prefab asset is.</summary>
        public static GameObject Prefab(GameObject go)
        {
            objects.Remove(go);
            return go;
        }

        /// <summary>The scene's live objects, each parent before its children.</summary>
        public static IEnumerable<GameObject> Hierarchy(bool activeOnly)
        {
            IEnumerable<GameObject> Walk(GameObject go) =>
                activeOnly && !go.activeInHierarchy ? Enumerable.Empty<GameObject>()
                : new[] { go }.Concat(go.transform.children.ToArray().SelectMany(t => Walk(t.gameObject)));
            return objects.Where(o => o && o.transform.parent == null).ToArray().SelectMany(Walk);
        }

        public static void Frame()
        {
            if (pendingScene != null)
            {
                foreach (GameObject go in objects.Where(o => o.transform.parent == null && !kept.Contains(o)).ToArray())
                    Object.Destroy(go);
                objects.RemoveAll(o => !o);
                invokes.RemoveAll(i => !i.target);
                activeScene = pendingScene;
                pendingScene = null;
                Console.WriteLine("scene: " + activeScene);
                scenes[activeScene]();
            }
            foreach (MonoBehaviour s in Scripts().Where(s => !s.awoken).ToArray())
            {
                s.awoken = true;
                s.Call("Awake");
            }
            foreach (MonoBehaviour s in Scripts().Where(s => s.awoken && !s.started && s.enabled).ToArray())
            {
                s.started = true;
                s.Call("Start");
            }
            foreach (MonoBehaviour s in Scripts().Where(s => s.started && s.enabled).ToArray())
                if (s && s.gameObject.activeInHierarchy) s.Call("Update");
            time += Time.deltaTime;
            foreach (var due in invokes.Where(i => i.due <= time + 0.0001f).ToArray())
            {
                invokes.Remove(due);
                if (due.target) due.target.Call(due.method);
            }
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            Hierarchy(true).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
    }
}
