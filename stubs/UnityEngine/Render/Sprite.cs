// Stand-in for the Unity engine's Sprite (no Unity here): a rectangle of a texture.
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
    }
}
