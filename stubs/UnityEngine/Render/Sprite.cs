// Stand-in for the Unity engine's Sprite (no Unity here): a rectangle of a texture with a pivot, sized in world units by pixelsPerUnit.
namespace UnityEngine
{
    public class Sprite : Object
    {
        private Texture2D mTexture;
        private Rect mRect;
        private Vector2 mPivot;
        private float mPixelsPerUnit;

        public Texture2D texture { get { return mTexture; } }
        public Rect rect { get { return mRect; } }
        public Rect textureRect { get { return mRect; } }
        public float pixelsPerUnit { get { return mPixelsPerUnit; } }

        // The pivot in pixels from the rect's lower-left corner.
        public Vector2 pivot { get { return mPivot; } }

        public Vector4 border;

        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(mRect.width / mPixelsPerUnit, mRect.height / mPixelsPerUnit, 0f);
                Vector3 center = new Vector3((mRect.width * 0.5f - mPivot.x) / mPixelsPerUnit, (mRect.height * 0.5f - mPivot.y) / mPixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return Create(texture, rect, pivot, 100f);
        }

        // pivot is normalised (0..1 of the rect), as the engine takes it.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            if (texture == null) return null;
            Sprite s = new Sprite();
            s.mTexture = texture;
            s.mRect = rect;
            s.mPivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            s.mPixelsPerUnit = pixelsPerUnit > 0 ? pixelsPerUnit : 100f;
            s.name = texture.name;
            return s;
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            Sprite s = Create(texture, rect, pivot, pixelsPerUnit);
            if (s != null) s.border = border;
            return s;
        }
    }

    public enum SpriteMeshType { FullRect = 0, Tight = 1 }
}
