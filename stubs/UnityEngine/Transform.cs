// Stands in for Unity's UnityEngine.Transform: the hierarchy (parent, ordered children, Find by path)
// and the local/world position, rotation and scale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform mParent;
        [SerializeField] private Vector3 mLocalPosition = Vector3.zero;
        [SerializeField] private Quaternion mLocalRotation = Quaternion.identity;
        [SerializeField] private Vector3 mLocalScale = Vector3.one;

        public Vector3 localPosition
        {
            get { return mLocalPosition; }
            set { mLocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return mLocalRotation; }
            set { mLocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return mLocalScale; }
            set { mLocalScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return mLocalRotation.eulerAngles; }
            set { mLocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
            set { mLocalPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
            set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        /// <summary>
        /// Multiplies scales axis by axis and ignores rotation, where Unity's lossy scale takes
        /// rotated, non-uniformly scaled parents into account.
        /// </summary>
        internal Vector3 lossyScale
        {
            get { return mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = mLocalRotation * Vector3.Scale(mLocalScale, point) + mLocalPosition;
            return mParent == null ? p : mParent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = mParent == null ? point : mParent.InverseTransformPoint(point);
            p = Quaternion.Inverse(mLocalRotation) * (p - mLocalPosition);
            return new Vector3(Divide(p.x, mLocalScale.x), Divide(p.y, mLocalScale.y), Divide(p.z, mLocalScale.z));
        }

        private static float Divide(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            mLocalRotation = mLocalRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value, true); }
        }

        internal Transform root
        {
            get
            {
                Transform t = this;
                while (t.mParent != null)
                {
                    t = t.mParent;
                }
                return t;
            }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == mParent)
            {
                return;
            }
            for (Transform t = newParent; t != null; t = t.mParent)
            {
                if (t == this)
                {
                    Debug.LogError("A transform can't be its own ancestor");
                    return;
                }
            }
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            if (mParent != null)
            {
                mParent.children.Remove(this);
            }
            mParent = newParent;
            if (mParent != null)
            {
                mParent.children.Add(this);
            }
            Scene.ParentChanged(gameObject);
            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                Vector3 ps = mParent == null ? Vector3.one : mParent.lossyScale;
                mLocalScale = new Vector3(Divide(worldScale.x, ps.x), Divide(worldScale.y, ps.y), Divide(worldScale.z, ps.z));
            }
            if (wasActive != gameObject.activeInHierarchy)
            {
                Scene.HierarchyActiveChanged(gameObject);
            }
        }

        internal void DetachQuietly()
        {
            if (mParent != null)
            {
                mParent.children.Remove(this);
                mParent = null;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException from the list, where Unity
        /// throws a UnityException.
        /// </summary>
        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform found = null;
                foreach (Transform child in t.children)
                {
                    if (child.name == part)
                    {
                        found = child;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
                t = found;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
