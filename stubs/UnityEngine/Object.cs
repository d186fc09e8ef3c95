// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// own code written from the game's calls, not Unity's. The player loop that drives it is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal float destroyAt = -1f;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original) where T : Object
        {
            Transform t = original is GameObject g ? g.transform : original is Component c ? c.transform : null;
            return Instantiate(original, t != null ? t.position : Vector3.zero, t != null ? t.rotation : Quaternion.identity);
        }

        // Copies the original's GameObject with its children and components; references inside the
        // copy that pointed into the original point at the copy.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original is GameObject g ? g : ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(null, map);
            foreach (var pair in map)
                if (pair.Value is Component comp) Remap(comp, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            copy.SetScene(Engine.CurrentScene);
            copy.WakeTree();
            return (T)map[original];
        }

        static void Remap(Component comp, Dictionary<Object, Object> map)
        {
            // MemberwiseClone copies every field, and this loop remaps every field, private and
            // unserialized ones included. Arrays and generic lists are rebuilt, and any other
            // reference field stays shared with the original. Unity copies by serialization
            // instead, so unserialized fields there start from their initial values.
            for (Type type = comp.GetType(); type != null && type != typeof(Object); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(comp);
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(comp, mapped);
                    else if (value is Array array && !(value is string))
                    {
                        var clone = (Array)array.Clone();
                        for (int i = 0; i < clone.Length; i++)
                            if (clone.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) clone.SetValue(m, i);
                        f.SetValue(comp, clone);
                    }
                    else if (value is IList list && value.GetType().IsGenericType)
                    {
                        var clone = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object e in list) clone.Add(e is Object eo && map.TryGetValue(eo, out Object m) ? m : e);
                        f.SetValue(comp, clone);
                    }
                }
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            obj.destroyAt = Time.time + t;
            Engine.ToDestroy.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is T t && !c.destroyed) return t;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Engine.Scene scene;
        internal bool prefab;
        bool active = true;
        /// <summary>
        /// Any string can be assigned here, while Unity throws when a tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            AddComponentInternal(typeof(Transform));
            SetScene(Engine.CurrentScene);
            Engine.AllObjects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) WakeTree();
            else if (was && !activeInHierarchy) SleepTree();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = AddComponentInternal(type);
            if (c is MonoBehaviour m) Engine.Behaviours.Add(m);
            if (!Engine.Building && !prefab && activeInHierarchy) c.Wake();
            return c;
        }

        internal Component AddComponentInternal(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            if (c is Transform t && components.Count > 0)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                Transform old = transform;
                t.CopyPlacement(old);
                components[0] = t;
                old.destroyed = true;
                return t;
            }
            if (c is UI.Graphic && !(transform is RectTransform)) AddComponentInternal(typeof(RectTransform));
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T t && !c.destroyed) return t;
            return null;
        }
        public T[] GetComponents<T>() where T : class
        {
            var list = new List<T>();
            foreach (Component c in components) if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }

        public static GameObject Find(string name)
        {
            // Only the whole name is matched here, while Unity also reads a name containing '/' as
            // a path through the hierarchy.
            foreach (GameObject go in Engine.SceneObjects()) if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            // A tag that is not defined gives an empty array in this stub, unlike Unity, which
            // throws.
            foreach (GameObject go in Engine.SceneObjects()) if (go.tag == tag && go.activeInHierarchy) list.Add(go);
            return list.ToArray();
        }

        internal void SetScene(Engine.Scene s)
        {
            scene = s;
            foreach (Transform child in transform) child.gameObject.SetScene(s);
        }
        internal void MarkPrefab()
        {
            prefab = true;
            foreach (Transform child in transform) child.gameObject.MarkPrefab();
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            copy.components.Clear();
            foreach (Component c in components)
            {
                if (c.destroyed) continue;
                Component cc = c.CloneComponent();
                cc.gameObject = copy;
                copy.components.Add(cc);
                if (cc is MonoBehaviour m) Engine.Behaviours.Add(m);
                map[c] = cc;
            }
            copy.transform.children.Clear();
            copy.transform.SetParentRaw(parent);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }

        internal void WakeTree()
        {
            if (prefab || Engine.Building || !activeInHierarchy) return;
            foreach (Component c in components.ToArray()) if (!c.destroyed) c.Wake();
            foreach (Transform child in transform.children.ToArray()) child.gameObject.WakeTree();
        }
        void SleepTree()
        {
            foreach (Component c in components.ToArray()) c.Sleep();
            foreach (Transform child in transform.children.ToArray()) if (child.gameObject.active) child.gameObject.SleepTree();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public bool CompareTag(string t) { return gameObject.CompareTag(t); }

        internal virtual Component CloneComponent() { return (Component)MemberwiseClone(); }
        internal virtual void Wake() { }
        internal virtual void Sleep() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal override Component CloneComponent()
        {
            var b = (Behaviour)base.CloneComponent();
            b.awoken = false;
            return b;
        }
        internal override void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Engine.Send(this, "Awake");
            }
            if (isEnabled && !destroyed) Engine.Send(this, "OnEnable");
        }
        internal override void Sleep()
        {
            if (awoken && isEnabled) Engine.Send(this, "OnDisable");
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component CloneComponent()
        {
            var m = (MonoBehaviour)base.CloneComponent();
            m.started = false;
            return m;
        }
        internal override void Sleep()
        {
            base.Sleep();
            Engine.Coroutines.RemoveAll(c => c.owner == this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The coroutine is started even when the GameObject is inactive, while Unity refuses
            // to start it and logs an error.
            var c = new Coroutine { owner = this, routine = routine };
            Engine.Step(c);
            return c;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The header text is ignored here, whereas Unity's attribute keeps it in a public header
    /// field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }
}
