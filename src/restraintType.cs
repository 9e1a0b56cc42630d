/*
 * Shows a floating resist or weak label. It picks the sprite, then slides the object up while
 * shrinking it over 0.2 seconds. One second later it destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class restraintType : MonoBehaviour
{
    public Image restraintTypeImage;

    public void init(int type, string typeText)
    {
        // Type 1 shows resist; any other value shows weak.
        if (type == 1)
        {
            restraintTypeImage.sprite = UtilPic.setUGUISprite("UI/num/resist");
        }
        else
        {
            restraintTypeImage.sprite = UtilPic.setUGUISprite("UI/num/weak");
        }
        float num = 70f;
        // Moves local y to 70 linearly and, when done, calls AnimationEnd on this same object with
        // the string end.
        iTween.MoveTo(base.gameObject, iTween.Hash("y", num, "islocal", true, "time", 0.2f, "oncomplete", "AnimationEnd", "oncompleteparams", "end", "oncompletetarget", base.gameObject, "easeType", iTween.EaseType.linear));
        iTween.ScaleTo(base.gameObject, iTween.Hash("scale", Vector3.one * 0.7f, "islocal", true, "time", 0.2f, "oncompleteparams", "end", "oncompletetarget", base.gameObject, "easeType", iTween.EaseType.easeInOutQuint));
        DTime.ExecuteAfterSeconds(1f, delegate
        {
            // Skips the destroy if the object is already gone when the delay ends.
            if (base.gameObject != null)
            {
                Object.Destroy(base.gameObject);
            }
        });
    }
}
