// Stands in for Unity's rendering types: Renderer, SpriteRenderer, Material, Texture, Texture2D and
// Sprite. Nothing is drawn; they keep the values set on them. Art is not shipped: a Sprite or a Texture
// loaded from a bundle is a blank placeholder with the asked name.
namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;
        private Material mMaterial;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Material sharedMaterial
        {
            get
            {
                if (mMaterial == null)
                {
                    mMaterial = new Material();
                }
                return mMaterial;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField]
        private Sprite mSprite;
        [SerializeField]
        private Color mColor = Color.white;

        public Sprite sprite
        {
            get { return mSprite; }
            set { mSprite = value; }
        }

        public Color color
        {
            get { return mColor; }
            set { mColor = value; }
        }
    }

    public class Material : Object
    {
        internal Material()
        {
            name = "Default";
            renderQueue = 3000;
        }

        public int renderQueue { get; set; }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Sprite : Object
    {
        public Rect rect
        {
            get { return new Rect(0f, 0f, 0f, 0f); }
        }
    }
}
