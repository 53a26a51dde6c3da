/*
 * Stand-in for the Unity engine (not Unity itself): Transform, with world positions and rotations
 * composed through the parents. Setting parent keeps the world position, as Unity does.
 */
namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentRaw;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentRaw;
            set
            {
                // Only world position and rotation are carried over; localScale stays as it was,
                // whereas Unity's parent setter also adjusts the scale to keep the object's world
                // size.
                var p = position;
                var r = rotation;
                bool was = gameObject.activeInHierarchy;
                parentRaw?.children.Remove(this);
                parentRaw = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
                if (gameObject.activeInHierarchy != was) Engine.Propagate(gameObject, !was);
            }
        }

        public Transform root => parentRaw == null ? this : parentRaw.root;

        public Vector3 position
        {
            get => parentRaw == null ? localPosition : parentRaw.TransformPoint(localPosition);
            set => localPosition = parentRaw == null ? value : parentRaw.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentRaw == null ? localRotation : parentRaw.rotation * localRotation;
            set => localRotation = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * value;
        }

        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * Vector3.forward;

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformPoint(Vector3 point)
        {
            var p = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parentRaw == null ? p : parentRaw.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            var p = Quaternion.Inverse(localRotation) * ((parentRaw == null ? point : parentRaw.InverseTransformPoint(point)) - localPosition);
            return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
        }
    }
}
