/*
 * Makes the Image on this object blink by sweeping its alpha between 0 and 1 and reversing
 * direction at either end.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwinkleImg : MonoBehaviour
{
    private Image img;

    private float alpha = 1;
    private float f = 10f;
    void Start()
    {
        img = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        if (alpha >= 1)
        {
            f = - Mathf.Abs(f);
        }
        else if (alpha <= 0)
        {
            f = Mathf.Abs(f);
        }

        // At rate 10 one fade takes about 0.1 seconds, and alpha can pass 0 or 1 slightly before
        // the sign flips.
        alpha += Time.deltaTime * f;
        img.color = new Color(img.color.r , img.color.g , img.color.b , alpha);
    }
}
