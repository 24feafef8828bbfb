// Stand-in of the Unity engine: Transform with world position and rotation, parenting,
// Translate, Rotate and LookAt. Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public sealed class Transform : Component
    {
        internal Transform parentRaw;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Quaternion localRotation { get { return localRot; } set { localRot = Quaternion.Normalize(value); } }

        public Transform parent
        {
            get { return parentRaw; }
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                if (parentRaw != null) parentRaw.children.Remove(this);
                parentRaw = value;
                if (value != null) value.children.Add(this);
                position = p; rotation = r;
            }
        }

        /// <summary>
        /// Both the getter and the setter ignore the parents' localScale, unlike Unity, where a
        /// parent's scale stretches the child's local offset; with unit scales the results agree.
        /// </summary>
        public Vector3 position
        {
            get { return parentRaw == null ? localPosition : parentRaw.position + parentRaw.rotation * localPosition; }
            set { localPosition = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * (value - parentRaw.position); }
        }

        public Quaternion rotation
        {
            get { return parentRaw == null ? localRot : parentRaw.rotation * localRot; }
            set { localRotation = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * Quaternion.Normalize(value); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        /// <summary>Turns by Euler degrees about the object's own axes.</summary>
        public void Rotate(Vector3 eulerAngles) { localRotation = localRot * Quaternion.Euler(eulerAngles); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        public void DetachChildren()
        {
            foreach (Transform c in children.ToArray()) c.parent = null;
        }
    }
}
