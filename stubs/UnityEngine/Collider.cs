// Stands in for Unity's Collider and BoxCollider: they keep their values (NGUI reads enabled to tell
// whether a widget takes clicks).
namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField]
        private Vector3 mCenter = Vector3.zero;
        [SerializeField]
        private Vector3 mSize = Vector3.one;

        public Vector3 center
        {
            get { return mCenter; }
            set { mCenter = value; }
        }

        public Vector3 size
        {
            get { return mSize; }
            set { mSize = value; }
        }
    }
}
