// A plain stand-in for the Unity engine (not Unity's code), written for this project:
// objects, game objects, components, behaviours and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal long instanceId = ++Engine.nextId;
        internal bool destroyed;
        string m_name = "";

        public virtual string name { get => m_name; set => m_name = value; }

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object x ? this == x : o == null && destroyed;
        public override int GetHashCode() => instanceId.GetHashCode();
        public override string ToString() => name;
        public int GetInstanceID() => (int)instanceId;

        public static void Destroy(Object o, float t = 0)
        {
            if (IsNull(o)) return;
            Engine.ScheduleDestroy(o, t);
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, Quaternion.identity);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Engine.Clone(original, position, rotation);
        public static Object Instantiate(Object original) => Engine.Clone(original, null, Quaternion.identity);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Clone(original, position, rotation);

        internal Object ShallowCopy() { Object o = (Object)MemberwiseClone(); o.instanceId = ++Engine.nextId; return o; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly RectTransform rect;
        internal bool asset, sceneRoot;
        internal bool m_active = true;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool sceneRoot)
        {
            this.name = name;
            rect = new RectTransform();
            rect.go = this;
            components.Add(rect);
            if (sceneRoot) Engine.AddRoot(this);
        }

        public Transform transform => rect;
        public GameObject gameObject => this;
        public bool activeSelf => m_active;
        public bool activeInHierarchy => m_active && (rect.parentT == null || rect.parentT.go.activeInHierarchy);

        internal GameObject Root { get { Transform t = rect; while (t.parentT != null) t = t.parentT; return t.go; } }
        internal bool InScene => !destroyed && Root.sceneRoot;
        internal bool Live => InScene && activeInHierarchy;

        public void SetActive(bool value)
        {
            if (m_active == value || destroyed) return;
            m_active = value;
            Engine.Refresh(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public Component GetComponent(string typeName)
        {
            foreach (Component c in components) if (c.GetType().Name == typeName && !c.destroyed) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return rect;
            if (typeof(UI.Graphic).IsAssignableFrom(type) && GetComponent<CanvasRenderer>() == null) AddComponent(typeof(CanvasRenderer));
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb) Engine.RefreshBehaviour(mb);
            return c;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !g.activeInHierarchy) return;
            foreach (Component c in g.components) if (c is T t && !c.destroyed) list.Add(t);
            foreach (Transform child in g.rect.children) Collect(child.go, list, includeInactive);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            // A tag that matches nothing gives an empty array in this stub, whereas Unity throws a
            // UnityException when the tag is not defined.
            foreach (GameObject g in Engine.SceneObjects()) if (g.tag == tag && g.activeInHierarchy) list.Add(g);
            return list.ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go?.rect;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public Component GetComponent(string typeName) => go.GetComponent(typeName);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get => m_enabled;
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb) Engine.RefreshBehaviour(mb);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnabledCalled, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started"); return null; }
            // On an inactive object this returns null without logging, as the IEnumerator overload
            // does through StartRoutine, whereas Unity logs an error that the coroutine couldn't
            // be started.
            if (!gameObject.Live) return null;
            return Engine.StartRoutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in coroutines.ToArray()) if (c.name == methodName) Engine.StopRoutine(c);
        }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in coroutines.ToArray()) if (c.routine == routine) Engine.StopRoutine(c);
        }
        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.owner == this) Engine.StopRoutine(routine);
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray()) Engine.StopRoutine(c);
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        internal int readyFrame;
        internal double resumeAt;
        internal Coroutine waitFor;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();

        internal Coroutine() { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
