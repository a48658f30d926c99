// Stands in for Unity's Camera, Physics, Ray and RaycastHit: an orthographic camera whose screen height
// spans two world units around its position; nothing is hit by a ray (there are no colliders to hit in
// a headless run).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private const float OrthographicSize = 1f;

        private float UnitsPerPixel
        {
            get { return OrthographicSize * 2f / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 offset = new Vector3((position.x - Screen.width / 2f) * UnitsPerPixel, (position.y - Screen.height / 2f) * UnitsPerPixel, position.z);
            return transform.position + offset;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x / UnitsPerPixel + Screen.width / 2f, offset.y / UnitsPerPixel + Screen.height / 2f, offset.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(position), transform.rotation * Vector3.forward);
        }
    }

    public struct Ray
    {
        private Vector3 mOrigin;
        private Vector3 mDirection;

        internal Ray(Vector3 origin, Vector3 direction)
        {
            mOrigin = origin;
            mDirection = direction;
        }
    }

    public struct RaycastHit
    {
    }

    public sealed class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }
}
