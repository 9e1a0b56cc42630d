/*
 * Serializable data for a sprite atlas: one source texture and a list of tagged groups, each
 * holding sprites with their rect, pivot and UVs, plus a width and size that default to 1 and 24.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpriteAsset : ScriptableObject
{
    public int Id;
    public bool IsStatic;
    public Texture TexSource;
    public List<SpriteInforGroup> ListSpriteGroup;
    
}

[System.Serializable]
public class SpriteInfor
{
    public int Id;
    public string Name;
    public Vector2 Pivot;
    public Rect Rect;
    public Sprite Sprite;
    public string Tag;
    public Vector2[] Uv;
}

[System.Serializable]
public class SpriteInforGroup
{
    public string Tag = "";
    public List<SpriteInfor> ListSpriteInfor = new List<SpriteInfor>();
    public float Width = 1;
    public float Size = 24;
}
