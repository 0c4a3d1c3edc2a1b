// A plain stand-in for the Unity engine (not Unity's code), written for this project:
// UnityEvents and the UI components (Graphic, Image, Text, Button, Toggle, Slider).
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();

        public void RemoveAllListeners() => listeners.Clear();

        internal UnityEventBase CloneWith(Func<Delegate, Delegate> map)
        {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (Delegate d in listeners) copy.listeners.Add(map(d));
            return copy;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void Invoke()
        {
            foreach (Delegate d in listeners.ToArray()) ((UnityAction)d)();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in listeners.ToArray()) ((UnityAction<T0>)d)(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>();
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public bool preserveAspect;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
        public TextAnchor alignment = TextAnchor.UpperLeft;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize = 10;
        public int resizeTextMaxSize = 40;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }

        bool m_isOn;

        public ToggleGroup group;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get => m_isOn;
            set
            {
                // Turning a toggle off here ignores the group's allowSwitchOff. Unity keeps the
                // last toggle on when allowSwitchOff is false.
                if (m_isOn == value) return;
                if (value && group != null)
                    foreach (Toggle other in Engine.SceneComponents<Toggle>())
                        if (other != this && other.group == group && other.isOn) other.isOn = false;
                m_isOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class ToggleGroup : Behaviour
    {
        public bool allowSwitchOff;
    }

    public class Slider : Selectable
    {
        float m_value;

        public float minValue;
        public float maxValue = 1;

        /// <summary>
        /// The setter clamps but raises no event, because this stub has no onValueChanged. Unity's
        /// Slider fires one when the value changes.
        /// </summary>
        public float value { get => m_value; set => m_value = Mathf.Clamp(value, minValue, maxValue); }
    }
}

namespace UnityEngine.UI.Extensions
{
    internal static class Placeholder { }
}
