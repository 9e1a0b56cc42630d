/*
 * Plays a short level-up effect. The label is hidden in Awake; it is then shown at the origin and
 * tweened 20 units up over 0.7 seconds, after which the finish handler moves it back, removes the
 * tween and hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

//人物升级UI
public  class roleUpUICon :MonoBehaviour{
    public Text upLevelText;
    void Awake() {
        if (upLevelText != null)
        {
            upLevelText.gameObject.SetActive(false);
        }
    }
    void OnEnable() {
    }

    public void setUpLevelUI() {
        if (upLevelText != null)
        {
            upLevelText.gameObject.SetActive(true);
            upLevelText.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            // A new tween component is added on each call, and itTweenBread destroys it when the
            // run ends.
            TweenPosition tp = upLevelText.gameObject.AddComponent<TweenPosition>();
            tp.from = new Vector3(0, 0, 0);
            tp.to = new Vector3(0, 20, 0);
            tp.duration = 0.7f;
            EventDelegate.Add(tp.onFinished, itTweenBread);
        }
    }

    private void itTweenBread() {
        WW.Log.log("人物升级成功");
        upLevelText.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        if (upLevelText.gameObject.GetComponent<TweenPosition>() != null)
        {
            Destroy(upLevelText.gameObject.GetComponent<TweenPosition>());
        }
        upLevelText.gameObject.SetActive(false);
    }

}
