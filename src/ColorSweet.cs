using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The colour part of an orb: the colour index 0 to 5 (orb data DBPadbead 30001 + index) and its
/// picture.
/// </summary>
public class ColorSweet : MonoBehaviour
{
    /// <summary>
    /// Colour indices in the order of the bead effects (GameManager.beadeffectsType); ANY is used
    /// by ClearColorSweet to clear every colour.
    /// </summary>
    public enum ColorType
    {
        BLUE,
        RED,
        PURPLE,
        YELLOW,
        GREEN,
        PINK,
        ANY,
        COUNT
    }

    [Serializable]
    public struct ColorSprite
    {
        public ColorType color;
        public Sprite sprite;
    }

    public ColorSprite[] ColorSprites;

    private SpriteRenderer sprite;
    private ColorType color;
    private Vector3 baseScale = Vector3.one;

    public ColorType Color
    {
        get { return color; }
        set { SetColor(value); }
    }

    public int NumColors
    {
        get { return 6; }
    }

    private void Awake()
    {
        sprite = GetComponent<SpriteRenderer>();
        baseScale = transform.localScale;
    }

    /// <summary>
    /// Sets the colour and shows its picture: a sprite given on the prefab for that colour, else
    /// the orb icon of DBPadbead row 30001 + colour.
    /// </summary>
    public void SetColor(ColorType newColor)
    {
        color = newColor;
        if (sprite == null)
        {
            return;
        }
        if (ColorSprites != null)
        {
            for (int i = 0; i < ColorSprites.Length; i++)
            {
                if (ColorSprites[i].color == newColor && ColorSprites[i].sprite != null)
                {
                    sprite.sprite = ColorSprites[i].sprite;
                    return;
                }
            }
        }
        DBPadbead bead = DBPadbead.Get(30001 + (int)newColor);
        if (bead != null)
        {
            sprite.sprite = UtilPic.setUGUISprite("UI/zdui/" + bead.icon);
        }
    }

    /// <summary>
    /// The fall of a new or dropping orb: it is squeezed a little while it falls and gets its
    /// size back when it lands after time seconds.
    /// </summary>
    public void diaoluo(float time)
    {
        transform.localScale = new Vector3(baseScale.x * 0.9f, baseScale.y * 1.1f, baseScale.z);
        iTween.ScaleTo(gameObject, iTween.Hash("scale", baseScale, "islocal", true, "time", time,
            "easetype", iTween.EaseType.easeOutExpo));
    }
}
