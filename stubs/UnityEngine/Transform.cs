// A plain stand-in for the Unity engine (not Unity's code), written for this project:
// transforms (parent, children, positions) and rect transforms (stored values).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 euler;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>
        /// Returns the local rotation in this stub. Unity composes it with the parents' rotations.
        /// </summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }

        public Vector3 position
        {
            // Adds parent positions only. Unity also applies the parents' rotation and scale.
            get => parentT == null ? localPosition : parentT.position + localPosition;
            set => localPosition = parentT == null ? value : value - parentT.position;
        }

        public Transform parent { get => parentT; set => SetParent(value, true); }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this || go.destroyed) return;
            for (Transform t = p; t != null; t = t.parentT) if (t == this) return;
            Vector3 world = position;
            if (parentT != null) parentT.children.Remove(this);
            else Engine.RemoveRoot(go);
            parentT = p;
            if (p != null) p.children.Add(this);
            else { go.asset = false; Engine.AddRoot(go); }
            if (worldPositionStays) position = world;
            Engine.Refresh(go);
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform found = null;
                foreach (Transform c in t.children) if (c.go.name == part) { found = c; break; }
                if (found == null) return null;
                t = found;
            }
            return t;
        }

        public void Rotate(Vector3 eulerAngles)
        {
            euler += eulerAngles;
            localRotation = Quaternion.Euler(euler);
        }
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        internal Vector2 LossyScale2D
        {
            get
            {
                float sx = 1, sy = 1;
                for (Transform t = this; t != null; t = t.parentT) { sx *= t.localScale.x; sy *= t.localScale.y; }
                return new Vector2(Mathf.Abs(sx), Mathf.Abs(sy));
            }
        }

        internal virtual void CopyFrom(Transform src)
        {
            localPosition = src.localPosition;
            localScale = src.localScale;
            localRotation = src.localRotation;
            euler = src.euler;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 offsetMin;
        public Vector2 offsetMax;
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 anchoredPosition;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        internal override void CopyFrom(Transform src)
        {
            base.CopyFrom(src);
            if (src is RectTransform r)
            {
                anchorMin = r.anchorMin; anchorMax = r.anchorMax; offsetMin = r.offsetMin; offsetMax = r.offsetMax;
                sizeDelta = r.sizeDelta; anchoredPosition = r.anchoredPosition; pivot = r.pivot;
            }
        }
    }
}
