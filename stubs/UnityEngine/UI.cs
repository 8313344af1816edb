// Stand-in for Unity's UI, animation and asset classes (Text, Image, Button, Toggle, Dropdown,
// InputField, GridLayoutGroup, Animator, Sprite, TextAsset) and for UnityEvent, written from the
// game's calls. Sprites are blank placeholders that carry only a name.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's UI classes and events: Animator.Play only records the state name, and
    /// persistent listeners are found by method name and argument count through reflection.
    /// </summary>
    public class Animator : Behaviour
    {
        public string state = "";

        public void Play(string stateName) => state = stateName;
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }
}

namespace UnityEngine.Events
{
    public class UnityEventBase
    {
        List<(Object target, string method, object[] args)> calls = new List<(Object, string, object[])>();

        /// <summary>A call the scene stores with the event, as the editor's persistent calls are.</summary>
        public void AddPersistentListener(Object target, string method, params object[] args) => calls.Add((target, method, args));

        protected void InvokeCalls()
        {
            foreach (var (target, method, args) in calls.ToArray())
                if (target)
                    target.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        internal UnityEventBase Remapped(Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.calls = calls.Select(c => (map.TryGetValue(c.target, out Object t) ? t : c.target, c.method, c.args)).ToList();
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void Invoke() => InvokeCalls();
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        /// <summary>
        /// The argument is dropped: each persistent call gets only its stored arguments, unlike a
        /// Unity dynamic listener, which receives the value.
        /// </summary>
        public void Invoke(T0 arg) => InvokeCalls();
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
        }

        public List<OptionData> options = new List<OptionData>();
        public int value;
        public Text captionText;
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 spacing;
    }
}
