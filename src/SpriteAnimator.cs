using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The looping glow drawn over an item icon by its quality: quality 1 (plain) shows none, 2..6 play the
/// frames in Resources/Texture/qualityAnimator/&lt;quality&gt;/ on this object's Image.
/// </summary>
public class SpriteAnimator : MonoBehaviour
{
    public float framesPerSecond = 10f;

    private Image image;
    private readonly List<Sprite> frames = new List<Sprite>();
    private float timer;
    private int index;

    public void Init(int quality)
    {
        if (image == null)
        {
            image = GetComponent<Image>();
        }
        frames.Clear();
        index = 0;
        timer = 0;
        if (quality > 1)
        {
            frames.AddRange(Resources.LoadAll<Sprite>("Texture/qualityAnimator/" + quality));
        }
        bool show = frames.Count > 0;
        if (image != null)
        {
            image.enabled = show;
            if (show)
            {
                image.sprite = frames[0];
            }
        }
    }

    void Update()
    {
        if (image == null || frames.Count < 2)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= 1f / framesPerSecond)
        {
            timer = 0;
            index = (index + 1) % frames.Count;
            image.sprite = frames[index];
        }
    }
}
