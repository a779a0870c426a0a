// Stand-in for the Unity engine's UI, events and EventSystem: plain state that the host reads and
// clicks; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<Delegate> listeners = new List<Delegate>();
        public void RemoveAllListeners() { listeners.Clear(); }

        // A listener bound to an object inside an instantiated copy is bound to the copy's object.
        internal UnityEventBase Remapped(Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            // Listeners added through AddListener are copied to the clone and rebound here. Unity
            // does not serialize such runtime listeners, so an instantiated copy starts without
            // them.
            copy.listeners = listeners.Select(d => d.Target is Object o && map.ContainsKey(o)
                ? Delegate.CreateDelegate(d.GetType(), map[o], d.Method) : d).ToList();
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToList()) a(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in listeners.ToList()) a(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>While disabled, the host's clicks do nothing.</summary>
    public class EventSystem : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float _fillAmount = 1f;
        public float fillAmount { get { return _fillAmount; } set { _fillAmount = Mathf.Clamp01(value); } }
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Selectable : Behaviour
    {
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        bool _isOn;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        public bool isOn { get { return _isOn; } set { if (_isOn != value) { _isOn = value; onValueChanged.Invoke(value); } } }
    }

    public class Slider : Selectable
    {
        public float value;
    }

    public class InputField : Selectable
    {
        public string text = "";
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition, verticalNormalizedPosition;
    }
}
