/*
 * Dims the Image and brings it back in steps of 0.05 per physics tick, stopping after two dips;
 * each enable restarts the sequence at full alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwinkleImgOne : MonoBehaviour
{
    private Image img;
    private bool jia;
    private bool jian;
    private float alpha = 1;
    private float f = 0.05f;
    private int count;
    void Awake()
    {
        img = GetComponent<Image>();
    }

    private void OnEnable()
    {
        jia = false;
        jian = false;
        count = 0;
        alpha = 1;
    }

    void FixedUpdate()
    {
        // When the second dip reaches 0.1, that same tick still adds one step, so alpha freezes
        // just above 0.1 once count is 2.
        if (count != 2)
        {
            if (alpha >= 0.9f)
            {
                jian = true;
                jia = false;
            }
            else if (alpha <= 0.1f)
            {
                jian = false;
                jia = true;
                count++;
                WW.Log.log("count");
            }
        }

        else
        {
            jian = false;
            jia = false;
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
