/*
 * Moves the sprite texture around a polygon with an NGUI TweenPosition, and shows a match wait
 * time taken from the info_rank table for the player's MatchScore. Start adds the tween, fills
 * matchingTime, then calls moveGO once. moveGO hooks itself onto the tween's onFinished, so each
 * finished step starts the next one and the motion keeps going.
 */
using System.Collections.Generic;
using gy;
using UnityEngine;
using WW;

public class HeGizmosCircle : MonoBehaviour
{
    private Dictionary<int, IReadSql> all;

    private Vector3 Init;

    public int n;
    //多边形边数

    public float r;
    //外接圆半径

    public float time;
    //执行时间

    public UITexture sprite;
    //球

    TweenPosition itTweenPosition;


     public UILabel matchingTime;
 

    float x;
    //圆点坐标

    float y;

    int i;

    void Start()
    {
        itTweenPosition = sprite.gameObject.AddComponent<TweenPosition>();
        itTweenPosition.duration = time;
        all = GameData.getInstance.getTableAllData(TABLE_NAME.info_rank);
        foreach (info_rank info_rank in all.Values)
        {
            if (GameVariable.Roler.Data.MatchScore >= info_rank.Exp && GameVariable.Roler.Data.MatchScore <= info_rank.ExpMax)
            {
                matchingTime.text = GameTranslation.getTranslationStr(100335) + (info_rank.ShowWaitTime / 1000).ToString() + GameTranslation.getTranslationStr(100237);
            }
            else if (GameVariable.Roler.Data.MatchScore >= 10000)
            {
                matchingTime.text = "30" + GameTranslation.getTranslationStr(100237);
            }
        }
        moveGO();
    }


    void moveGO()
    {
        if (i >= 36)
        {
            i = 0;
        }

        // Each step adds a vector of length r at an angle of 360*i/n degrees measured from +y, so
        // n steps close a polygon whose sides are r long; for n=4 and r=10 the steps are (0,10),
        // (10,0), (0,-10) and (-10,0).
        x = Mathf.Sin(360f * i / n * Mathf.Deg2Rad) * r;
        y = Mathf.Cos(360f * i / n * Mathf.Deg2Rad) * r;


        itTweenPosition.enabled = true;
        // from is the current position, so each step starts where the last one ended and the
        // offsets add up.
        itTweenPosition.from = sprite.transform.localPosition;
        itTweenPosition.to = new Vector3(sprite.transform.localPosition.x + x,
            sprite.transform.localPosition.y + y,
            0f);
        itTweenPosition.ResetToBeginning();
        EventDelegate.Add(itTweenPosition.onFinished, moveGO);

        i++;
    }
}
