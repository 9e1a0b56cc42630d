/*
 * Plain data holder pairing a sprite's id and tag with its size, vertex positions and UVs.
 */
using UnityEngine;

public class SpriteTagInfo
{
    public int Id;
    public string Tag;
    public Vector2 Size;
    public Vector3[] Pos;
    public Vector2[] Uv;
}
