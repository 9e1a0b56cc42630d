using Spine.Unity;
using UnityEngine;

/// <summary>
/// Puts a picture into a slot of the Spine animation on the same object (the combo digits "dan"
/// and "shuang", the skill portrait of the special-move banner).
/// </summary>
public class spineChange : MonoBehaviour
{
    /// <summary>
    /// Shows texture in slotName; the second texture is the copy the original used for the
    /// slot's second material and shows the same picture.
    /// </summary>
    public void change(Texture2D texture, Texture2D texture_2, string slotName)
    {
        Spine.Skeleton skeleton = null;
        SkeletonAnimation animation = GetComponent<SkeletonAnimation>();
        if (animation != null)
        {
            skeleton = animation.Skeleton;
        }
        else
        {
            SkeletonGraphic graphic = GetComponent<SkeletonGraphic>();
            if (graphic != null)
            {
                skeleton = graphic.Skeleton;
            }
        }
        if (skeleton == null)
        {
            return;
        }
        Texture2D shown = texture != null ? texture : texture_2;
        skeleton.SetAttachment(slotName, shown != null ? shown.name : null);
    }
}
