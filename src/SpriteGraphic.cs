/*
 * UI graphic that takes its texture from a SpriteAsset.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteGraphic : MaskableGraphic
{
    /// <summary>
    /// 精灵资源库
    /// </summary>
    public SpriteAsset m_spriteAsset;

    /// <summary>
    /// Falls back to Unity's white texture when the asset or its texture is unset.
    /// </summary>
    public override Texture mainTexture
    {
        get
        {
            if (m_spriteAsset == null || m_spriteAsset.TexSource == null)
            {
                return s_WhiteTexture;
            }

            return m_spriteAsset.TexSource;
        }
    }

    /// <summary>
    /// These overrides do not call base, so the MaskableGraphic work for these events does not run.
    /// </summary>
    protected override void OnEnable()
    {
    }

    protected override void OnRectTransformDimensionsChange()
    {
    }

    /// <summary>
    /// Makes the protected base UpdateMaterial callable from other classes.
    /// </summary>
    public new void UpdateMaterial()
    {
        base.UpdateMaterial();
    }
}
