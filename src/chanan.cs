/*
 * Logs a message whenever EasyTouch reports the start of a long tap, while the component is
 * enabled.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;
using WW;


public class chanan : MonoBehaviour
{
    private void OnEnable()
    {
        EasyTouch.On_LongTapStart += changan;
    }

    private void OnDisable()
    {
        EasyTouch.On_LongTapStart -= changan;
    }

    public void changan(Gesture gesture)
    {
        Log.log("开始长按");
    }

}
