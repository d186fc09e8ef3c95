// Stand-in for the Unity player loop, scenes, time, input, PlayerPrefs and Application: own code
// written from the game's calls, not Unity's. Engine is the host's small entry: it registers scene
// builders, loads a scene, steps frames and sets input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Scene
        {
            public string name;
            public int index;
        }
        sealed class Entry
        {
            public int index;
            public string name;
            public Action build;
        }

        static readonly List<Entry> registry = new List<Entry>();
        static readonly List<KeyValuePair<Entry, bool>> pendingLoads = new List<KeyValuePair<Entry, bool>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly List<Scene> Loaded = new List<Scene>();
        internal static readonly List<GameObject> AllObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Object> ToDestroy = new List<Object>();
        internal static Scene CurrentScene;
        internal static bool Building;
        internal static bool InFixedStep;
        static Scene activeScene;
        static float fixedAccumulator;

        public static bool QuitRequested { get; internal set; }
        // What the game logged (Debug.Log) and the errors its scripts threw, oldest first.
        public static readonly List<string> Log = new List<string>();

        public static void Register(int index, string name, Action build)
        {
            registry.Add(new Entry { index = index, name = name, build = build });
        }

        // Starts afresh: no scene, time 0, no input, PlayerPrefs read from the given file.
        public static void Reset(string prefsPath)
        {
            foreach (GameObject go in AllObjects) go.destroyed = true;
            AllObjects.Clear(); Behaviours.Clear(); Coroutines.Clear(); ToDestroy.Clear();
            Loaded.Clear(); pendingLoads.Clear(); Log.Clear();
            activeScene = CurrentScene = null;
            fixedAccumulator = 0f;
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            AudioListener.pause = false;
            Screen.SetResolution(1280, 720, false);
            PlayerPrefs.Open(prefsPath);
        }

        // Loads a scene at once, as the player does with the first scene.
        public static void Load(string name)
        {
            Application.LoadLevel(name);
            ProcessLoads();
        }

        // Makes an object built by a scene builder a prefab: it belongs to no scene.
        public static GameObject Prefab(GameObject go)
        {
            go.MarkPrefab();
            return go;
        }

        // The active objects of the loaded scenes, in order of creation.
        public static IEnumerable<GameObject> Objects { get { return SceneObjects().Where(g => g.activeInHierarchy); } }
        public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }
        public static string LoadedScenes { get { return string.Join(" + ", Loaded.Select(s => s.name)); } }

        public static void Frames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++) Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            Input.BeginFrame();
            Debug.Lines.Clear();
            StartPending();
            fixedAccumulator += Time.deltaTime;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-5f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                InFixedStep = true;
                Call("FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
                InFixedStep = false;
            }
            Call("Update");
            RunCoroutines();
            Call("LateUpdate");
            foreach (GameObject go in Objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is AudioSource a) a.Advance(1f / 60f);
            EndOfFrame();
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return AllObjects.Where(g => !g.destroyed && !g.prefab && g.scene != null && Loaded.Contains(g.scene)).ToArray();
        }

        static bool Runs(MonoBehaviour m)
        {
            return !m.destroyed && m.awoken && m.enabled && !m.gameObject.prefab && m.gameObject.activeInHierarchy && Loaded.Contains(m.gameObject.scene);
        }

        static void StartPending()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour m in Behaviours.ToArray())
                    if (!m.started && Runs(m))
                    {
                        m.started = true;
                        any = true;
                        Send(m, "Start");
                    }
            }
        }

        static void Call(string method)
        {
            Behaviours.RemoveAll(m => m.destroyed);
            foreach (MonoBehaviour m in Behaviours.ToArray())
                if (m.started && Runs(m)) Send(m, method);
        }

        // Calls a message method of a behaviour if its script has one, as Unity does.
        public static void Send(Behaviour b, string method, params object[] args)
        {
            if (b.destroyed) return;
            string key = b.GetType().FullName + "." + method + "/" + args.Length;
            if (!methods.TryGetValue(key, out MethodInfo info))
            {
                for (Type t = b.GetType(); t != null && info == null; t = t.BaseType)
                    info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == method && mi.GetParameters().Length == args.Length);
                methods[key] = info;
            }
            if (info == null) return;
            try
            {
                object result = info.Invoke(b, args);
                if (result is IEnumerator routine && b is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                ReportError(b.GetType().Name + "." + method, e.InnerException);
            }
        }

        internal static void ReportError(string where, Exception e)
        {
            string line = "Exception in " + where + ": " + e.GetType().Name + ": " + e.Message;
            Log.Add(line);
            Console.WriteLine(line);
        }

        internal static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    Coroutines.Remove(c);
                    return;
                }
            }
            catch (Exception e)
            {
                Coroutines.Remove(c);
                ReportError(c.owner.GetType().Name + " coroutine", e);
                return;
            }
            c.resumeFrame = Time.frameCount + 1;
            // Only WaitForSeconds delays resumption, by scaled time. Any other yielded value, a
            // yielded Coroutine included, resumes on the next frame after Update, whereas Unity
            // waits for a yielded coroutine to finish.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
            if (!Coroutines.Contains(c)) Coroutines.Add(c);
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { Coroutines.Remove(c); continue; }
                if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt - 1e-5f) Step(c);
            }
        }

        static void EndOfFrame()
        {
            foreach (Object o in ToDestroy.ToArray())
                if (Time.time >= o.destroyAt - 1e-5f)
                {
                    ToDestroy.Remove(o);
                    DestroyNow(o);
                }
            ProcessLoads();
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                if (go.activeInHierarchy) go.SetActive(false);
                foreach (Transform child in go.transform) DestroyNow(child.gameObject);
                foreach (Component c in go.components) c.destroyed = true;
                go.transform.SetParentRaw(null);
                go.destroyed = true;
                AllObjects.Remove(go);
            }
            else if (o is Component c && !(o is Transform))
            {
                if (c.gameObject.activeInHierarchy) c.Sleep();
                if (c is MonoBehaviour m) Coroutines.RemoveAll(r => r.owner == m);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static void RequestLoad(int index, string name, bool additive)
        {
            Entry e = registry.FirstOrDefault(r => name == null ? r.index == index : r.name == name);
            if (e == null)
            {
                Debug.LogError("Scene '" + (name ?? index.ToString()) + "' couldn't be loaded: it is not registered.");
                return;
            }
            pendingLoads.Add(new KeyValuePair<Entry, bool>(e, additive));
        }

        static void ProcessLoads()
        {
            while (pendingLoads.Count > 0)
            {
                KeyValuePair<Entry, bool> load = pendingLoads[0];
                pendingLoads.RemoveAt(0);
                if (!load.Value)
                {
                    foreach (GameObject go in AllObjects.ToArray())
                        if (go.scene != null && Loaded.Contains(go.scene) && go.transform.parent == null) DestroyNow(go);
                    Loaded.Clear();
                    ToDestroy.RemoveAll(o => o.destroyed || o is GameObject g && g.scene != null && !Loaded.Contains(g.scene));
                }
                var scene = new Scene { name = load.Key.name, index = load.Key.index };
                Loaded.Add(scene);
                if (!load.Value) activeScene = scene;
                CurrentScene = scene;
                Building = true;
                try { load.Key.build(); }
                finally
                {
                    Building = false;
                    CurrentScene = activeScene;
                }
                foreach (GameObject go in AllObjects.ToArray())
                    if (go.scene == scene && !go.prefab && go.activeInHierarchy)
                        foreach (Component c in go.components.ToArray())
                            if (c is Behaviour b && !b.awoken && go.activeInHierarchy) b.Wake();
            }
        }

        internal static Scene ActiveScene { get { return activeScene; } }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static int frameCount { get; internal set; }
        public static float time { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// Outside fixed steps this is always timeScale / 60: at timeScale 0.5 a frame lasts 1/120
        /// s of game time. Unity instead measures the real time between frames.
        /// </summary>
        public static float deltaTime { get { return Engine.InFixedStep ? fixedDeltaTime : timeScale / 60f; } }

        internal static void Reset()
        {
            timeScale = 1f;
            frameCount = 0;
            time = 0f;
        }
    }

    public static class Application
    {
        /// <summary>
        /// Has no effect here, since every frame keeps the fixed length set by Time.deltaTime,
        /// unlike in Unity's player.
        /// </summary>
        public static int targetFrameRate = -1;
        public static int loadedLevel { get { return Engine.ActiveScene == null ? -1 : Engine.ActiveScene.index; } }
        public static void LoadLevel(int index) { Engine.RequestLoad(index, null, false); }
        public static void LoadLevel(string name) { Engine.RequestLoad(0, name, false); }
        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.QuitRequested = true;
        }
    }

    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Escape, Space, Return, UpArrow, DownArrow, LeftArrow, RightArrow
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> next = new HashSet<KeyCode>();
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        static bool mouseNext, mouseHeld, mouseBefore;
        static Touch[] touchesNext = new Touch[0];
        public static Vector3 mousePosition;
        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !before.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && before.Contains(key); }
        /// <summary>
        /// Only button 0 is tracked, so any other button gives false, while Unity reports the other
        /// mouse buttons too.
        /// </summary>
        public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseHeld && mouseBefore; }

        // The host's side: what is held from the next frame on.
        public static void SetKey(KeyCode key, bool down) { if (down) next.Add(key); else next.Remove(key); }
        public static void SetMouse(Vector3 position, bool down) { mousePosition = position; mouseNext = down; }
        public static void SetTouches(params Touch[] list) { touchesNext = list; }

        internal static void BeginFrame()
        {
            before = held;
            held = new HashSet<KeyCode>(next);
            mouseBefore = mouseHeld;
            mouseHeld = mouseNext;
            touches = touchesNext;
            // Touches last one frame: unless the host calls SetTouches again, the next frame has
            // none. In Unity a finger held down stays in touches, with phase Stationary or Moved.
            touchesNext = new Touch[0];
        }

        internal static void Reset()
        {
            next.Clear(); held.Clear(); before.Clear();
            mouseNext = mouseHeld = mouseBefore = false;
            touches = touchesNext = new Touch[0];
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }

        public static void Save()
        {
            if (path == null) return;
            File.WriteAllLines(path, values.Select(p =>
                (p.Value is int ? "i" : "f") + "\t" + p.Key + "\t" +
                (p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }

        internal static void Open(string file)
        {
            path = file;
            values.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                if (parts[0] == "i") values[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else if (parts[0] == "f") values[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Engine.RequestLoad(0, sceneName, mode == LoadSceneMode.Additive);
        }
    }
}
