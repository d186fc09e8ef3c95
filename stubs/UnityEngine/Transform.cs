// Stand-in for UnityEngine.Transform and RectTransform: own code written from the game's calls.
// Unity's conventions: left-handed, local values relative to the parent.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        Transform parentT;
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get { return parentT; } set { SetParent(value); } }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return parentT == null ? local : parentT.localToWorldMatrix * local;
            }
        }
        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 p) { return localToWorldMatrix.MultiplyPoint(p); }
        public Vector3 InverseTransformPoint(Vector3 p) { return worldToLocalMatrix.MultiplyPoint(p); }

        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 point)
        {
            Vector3 dir = point - position;
            if (dir.magnitude > 1e-6f) rotation = Quaternion.LookRotation(dir, Vector3.up);
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            SetParentRaw(p);
            // Only position and rotation are kept; localScale is left as it was, whereas Unity
            // also adjusts the local scale to keep the world scale.
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            if (p != null) gameObject.SetScene(p.gameObject.scene);
            if (!wasActive && gameObject.activeInHierarchy) gameObject.WakeTree();
        }

        internal void SetParentRaw(Transform p)
        {
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
        }

        internal void CopyPlacement(Transform old)
        {
            localPosition = old.localPosition;
            localRotation = old.localRotation;
            localScale = old.localScale;
            Transform p = old.parentT;
            old.SetParentRaw(null);
            SetParentRaw(p);
            children = old.children;
            foreach (Transform c in children) c.parentT = this;
        }

        internal override Component CloneComponent()
        {
            var t = (Transform)base.CloneComponent();
            t.children = new List<Transform>();
            t.parentT = null;
            return t;
        }
    }

    public class RectTransform : Transform { }
}
