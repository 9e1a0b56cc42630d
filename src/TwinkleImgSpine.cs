/*
 * Pulses the alpha of the Spine SkeletonGraphic on this object between about 0.1 and 0.9 in steps
 * of 0.01 per physics tick, without end.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwinkleImgSpine : MonoBehaviour
{
    private Spine.Unity.SkeletonGraphic img;
    private bool jia;
    private bool jian;
    private float alpha = 1;
    private float f = 0.01f;
    void Start()
    {
        img = gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
    } 

    void FixedUpdate()
    {
        // Each swing from 0.9 to 0.1 takes about 80 ticks (0.8 / 0.01), and the first one starts
        // from 1.
        if (alpha >= 0.9f)
        {
            jian = true;
            jia = false;
        }
        else if (alpha <= 0.1f)
        {
            jian = false;
            jia = true;
        }

        if (jia)
        {
            alpha += f;
        }
        if (jian)
        {
            alpha -= f;
        }
        img.color = new Color(img.color.r, img.color.g, img.color.b, alpha);
    }
}
