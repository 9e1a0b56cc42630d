/*
 * Drives the material's "_angle" float as a countdown that falls from 1 toward 0 across each
 * Rate-second cycle and snaps to 0 when a cycle ends.
 */
using UnityEngine;

public class ControlAngle : MonoBehaviour
{
    private float angle;

    public Material mat;

    public float Rate = 10f;
    private float NextTime = 10f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (NextTime <= Time.time)
        {
            NextTime = Time.time + Rate;
            angle = 0;
        }
        else
        {
            // Fraction of the cycle still left; with Rate 10 and 3 seconds remaining, angle is
            // 0.3.
            angle = (NextTime - Time.time) / Rate;
        }



        mat.SetFloat("_angle", angle);
    }
}
