// Stand-in for the Unity engine's object model (Object, GameObject, components, Transform),
// written from the game's calls so that its scripts build and run outside Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model outside the engine: destroyed flags, a component list with
    /// Transform first, and Instantiate, which deep-copies a hierarchy by shallow copies and
    /// reflection. Unlike Unity, Destroy acts at once, and clones keep the original's name instead
    /// of gaining "(Clone)".
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// Only the bool conversion is overloaded here; unlike Unity, == and != compare references,
        /// so a destroyed object is not == null.
        /// </summary>
        public static implicit operator bool(Object obj) =>
            obj is not null && !obj.destroyed && !(obj is Component c && c.gameObject.destroyed);

        public static void Destroy(Object obj)
        {
            // A component passed in takes its whole GameObject with it, unlike Unity, which
            // removes only that component. Other objects, such as a Sprite, are left as they are.
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go == null) return;
            go.transform.parent = null;
            go.MarkDestroyed();
        }

        public static void DontDestroyOnLoad(Object target) => Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);

        /// <summary>Copies a GameObject with its children and components; references inside the copied
        /// hierarchy are pointed at the copies, as the engine does for a prefab.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(map);
            copy.transform.parent = null;
            foreach (Object o in map.Values)
                if (o is Component c) c.Remap(map);
            return (T)map[original];
        }

        internal Object ShallowCopy() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag; Unity would also call OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake inside AddComponent on an active object; here Awake waits for the
            // next Engine.Frame.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>Self first, then the children in order; inactive objects are skipped.</summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            if (!activeInHierarchy) return null;
            T found = GetComponent<T>();
            foreach (Transform child in transform)
                found = found ?? child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (Transform child in transform) child.gameObject.MarkDestroyed();
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var copy = (GameObject)ShallowCopy();
            map[this] = copy;
            copy.components = new List<Component>();
            foreach (Component c in components)
            {
                var cc = (Component)c.ShallowCopy();
                cc.gameObject = copy;
                map[c] = cc;
                copy.components.Add(cc);
            }
            copy.transform.children = new List<Transform>();
            foreach (Transform child in transform)
                child.gameObject.CloneTree(map).transform.parent = copy.transform;
            Engine.Register(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();

        internal void Remap(Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(this);
                    if (value is Object o && map.TryGetValue(o, out Object mapped))
                        f.SetValue(this, mapped);
                    else if (value is Object[] array)
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] is not null && map.TryGetValue(copy[i], out Object m)) copy[i] = m;
                        f.SetValue(this, copy);
                    }
                    else if (value is UnityEventBase e)
                        f.SetValue(this, e.Remapped(map));
                }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Console.WriteLine(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));

        internal void Call(string method)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (m != null)
                {
                    m.Invoke(this, null);
                    return;
                }
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
