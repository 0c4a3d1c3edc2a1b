// A plain stand-in for the Unity engine (not Unity's code), written for this project:
// the host's side: scene, lifecycle, frames, coroutines, destruction and cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Engine
    {
        internal static long nextId = 0;
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Coroutine> running = new List<Coroutine>();
        internal static double now = 0;
        internal static int frame = 0;
        static List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static bool loading = false;

        public static List<Touch> Touches = new List<Touch>();
        public static HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static bool QuitRequested = false;

        public static bool Loading { get => loading; set => loading = value; }

        public static IEnumerable<GameObject> Roots => roots.ToArray();

        public static void EndLoad()
        {
            loading = false;
            foreach (GameObject g in roots.ToArray()) Refresh(g);
        }

        public static GameObject Prefab(GameObject go)
        {
            if (go.rect.parentT != null) { go.rect.parentT.children.Remove(go.rect); go.rect.parentT = null; }
            RemoveRoot(go);
            go.asset = true;
            Refresh(go);
            return go;
        }

        public static void Frame()
        {
            frame++;
            Input.Begin(Touches, KeysDown);
            foreach (MonoBehaviour mb in SceneBehaviours())
                if (!mb.started && Active(mb)) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in SceneBehaviours())
                if (mb.started && Active(mb)) Call(mb, "Update");
            foreach (Coroutine c in running.ToArray())
                if (!c.done && c.waitFor == null && frame >= c.readyFrame && now + 1e-5 >= c.resumeAt) Step(c);
            ProcessDestroys();
            Touches.Clear();
            KeysDown.Clear();
            Input.End();
            now += Time.deltaTime;
        }

        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-5;
            do Frame(); while (now < end && !QuitRequested);
        }

        internal static void AddRoot(GameObject g)
        {
            if (!roots.Contains(g)) roots.Add(g);
            g.sceneRoot = true;
        }

        internal static void RemoveRoot(GameObject g)
        {
            roots.Remove(g);
            g.sceneRoot = false;
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject r in roots.ToArray()) AddTree(r, list);
            return list;
        }

        static void AddTree(GameObject g, List<GameObject> list)
        {
            if (g.destroyed) return;
            list.Add(g);
            foreach (Transform t in g.rect.children) AddTree(t.go, list);
        }

        internal static List<T> SceneComponents<T>() where T : Component
        {
            List<T> list = new List<T>();
            foreach (GameObject g in SceneObjects())
                foreach (Component c in g.components) if (c is T t && !c.destroyed) list.Add(t);
            return list;
        }

        static List<MonoBehaviour> SceneBehaviours() => SceneComponents<MonoBehaviour>();

        static bool Active(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.awoken && mb.go.Live;

        internal static void Refresh(GameObject g)
        {
            foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb) RefreshBehaviour(mb);
            foreach (Transform t in g.rect.children.ToArray()) if (t.parentT == g.rect) Refresh(t.go);
        }

        internal static void RefreshBehaviour(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.go == null || mb.go.destroyed) return;
            if (!mb.go.Live) StopAll(mb);
            if (!loading && !mb.awoken && mb.go.Live)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            bool on = !mb.destroyed && mb.awoken && mb.enabled && mb.go.Live;
            if (on && !mb.onEnabledCalled && !loading)
            {
                mb.onEnabledCalled = true;
                Call(mb, "OnEnable");
            }
            else if (!on && mb.onEnabledCalled)
            {
                mb.onEnabledCalled = false;
                Call(mb, "OnDisable");
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
                if (found != null) break;
            }
            methods[key] = found;
            return found;
        }

        static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return;
            try
            {
                // Any message that returns an IEnumerator is started as a coroutine here; Unity
                // allows that for Start but not for Awake or Update.
                if (m.Invoke(mb, null) is IEnumerator e) StartRoutine(mb, e, null);
            }
            catch (TargetInvocationException ex) { LogException(ex.InnerException ?? ex); }
        }

        internal static void LogException(Exception e) =>
            Debug.LogError(e.GetType().FullName + ": " + e.Message + "\n" + e.StackTrace);

        internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator routine, string name)
        {
            if (routine == null || Object.IsNull(mb) || !mb.go.Live) return null;
            Coroutine c = new Coroutine { owner = mb, routine = routine, name = name };
            mb.coroutines.Add(c);
            running.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.done) return;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception ex) { LogException(ex); more = false; }
            if (c.done) return;
            if (!more) { End(c); return; }
            object y = c.routine.Current;
            c.readyFrame = frame + 1;
            c.resumeAt = 0;
            c.waitFor = null;
            Coroutine sub = null;
            if (y is WaitForSeconds w) c.resumeAt = now + w.seconds;
            else if (y is Coroutine yc) sub = yc;
            else if (y is IEnumerator ie) sub = StartRoutine(c.owner, ie, null);
            if (sub != null && !sub.done && !c.done)
            {
                c.waitFor = sub;
                sub.waiters.Add(c);
            }
        }

        static void End(Coroutine c)
        {
            c.done = true;
            running.Remove(c);
            c.owner.coroutines.Remove(c);
            foreach (Coroutine w in c.waiters.ToArray())
                if (!w.done && w.waitFor == c) { w.waitFor = null; Step(w); }
        }

        internal static void StopRoutine(Coroutine c)
        {
            if (c.done) return;
            c.done = true;
            running.Remove(c);
            c.owner.coroutines.Remove(c);
            foreach (Coroutine w in c.waiters)
                if (w.waitFor == c) { w.waitFor = null; w.readyFrame = frame + 1; }
        }

        static void StopAll(MonoBehaviour mb)
        {
            foreach (Coroutine c in mb.coroutines.ToArray()) StopRoutine(c);
        }

        internal static void ScheduleDestroy(Object o, float t) =>
            pendingDestroys.Add(new KeyValuePair<Object, double>(o, now + Math.Max(0f, t)));

        static void ProcessDestroys()
        {
            while (true)
            {
                List<Object> due = new List<Object>();
                pendingDestroys.RemoveAll(p =>
                {
                    if (now + 1e-5 < p.Value) return false;
                    due.Add(p.Key);
                    return true;
                });
                if (due.Count == 0) break;
                foreach (Object o in due) DestroyNow(o);
            }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                List<GameObject> tree = new List<GameObject>();
                AddTree(g, tree);
                foreach (GameObject x in tree)
                    foreach (Component c in x.components.ToArray())
                        if (c is MonoBehaviour mb) { StopAll(mb); if (mb.onEnabledCalled) { mb.onEnabledCalled = false; Call(mb, "OnDisable"); } }
                foreach (GameObject x in tree)
                    foreach (Component c in x.components.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
                if (g.rect.parentT != null) g.rect.parentT.children.Remove(g.rect);
                else RemoveRoot(g);
                foreach (GameObject x in tree)
                {
                    foreach (Component c in x.components)
                    {
                        c.destroyed = true;
                        if (c is MonoBehaviour mb) StopAll(mb);
                    }
                    x.destroyed = true;
                }
            }
            else if (o is Transform)
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (o is Component comp)
            {
                comp.go.components.Remove(comp);
                if (comp is MonoBehaviour mb)
                {
                    StopAll(mb);
                    if (mb.onEnabledCalled) { mb.onEnabledCalled = false; Call(mb, "OnDisable"); }
                    if (mb.awoken) Call(mb, "OnDestroy");
                    StopAll(mb);
                }
                comp.destroyed = true;
            }
            else o.destroyed = true;
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion rotation)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.go;
            if (src == null)
            {
                // An object that is neither a GameObject nor a Component is only shallow-copied,
                // so its reference fields stay shared, whereas Unity copies its serialized data.
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(src, map, pairs);
            foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
            root.name = src.name + "(Clone)";
            if (position.HasValue)
            {
                root.rect.localPosition = position.Value;
                root.rect.localRotation = rotation;
            }
            else root.rect.localPosition = src.rect.position;
            AddRoot(root);
            if (!loading) Refresh(root);
            return original is Component oc ? (Object)map[oc] : root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject g = new GameObject(src.name, false);
            g.tag = src.tag;
            g.m_active = src.activeSelf;
            g.rect.CopyFrom(src.rect);
            map[src] = g;
            map[src.rect] = g.rect;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.components.Add(n);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in src.rect.children)
            {
                if (child.go.destroyed) continue;
                GameObject cg = CloneTree(child.go, map, pairs);
                cg.rect.parentT = g.rect;
                g.rect.children.Add(cg.rect);
            }
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            // Every non-constant instance field is copied, private and non-serialized ones
            // included, whereas Unity's Instantiate copies only serialized fields and leaves the
            // rest at their initial values.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                    if (!f.IsLiteral) f.SetValue(to, MapValue(f.GetValue(from), map));
        }

        static object MapValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
            if (v is UnityEventBase e) return e.CloneWith(d => RebindDelegate(d, map));
            if (v is Array a)
            {
                Array na = (Array)a.Clone();
                if (a.GetType().GetElementType().IsValueType || a.Rank != 1) return na;
                for (int i = 0; i < a.Length; i++) na.SetValue(MapValue(a.GetValue(i), map), i);
                return na;
            }
            Type type = v.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object x in (IList)v) list.Add(MapValue(x, map));
                return list;
            }
            // Instances of any other class, dictionaries and serializable classes included, are
            // shared by reference between the original and the clone, whereas Unity gives the
            // clone its own copy of a serializable class.
            return v;
        }

        static Delegate RebindDelegate(Delegate d, Dictionary<object, object> map)
        {
            if (d.Target != null && map.TryGetValue(d.Target, out object target))
                return Delegate.CreateDelegate(d.GetType(), target, d.Method);
            return d;
        }
    }
}
