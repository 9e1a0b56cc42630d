/*
 * Floating tip. showTips sets the text and whether the background shows, and must come before
 * Play. Play activates the object and sizes the background from the text width. Over
 * GameVariable.showTipTime it then moves the object to local y 150, scales it to 0.7 and fades
 * children 0 and 1 to alpha 0.1. When the move finishes, iTween calls AnimationEnd, which destroys
 * the object after showTipDelayTime.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
/*
 * 持续提示控制
 * */
public class UGUITips : MonoBehaviour {

	public UnityEngine.UI.Image showBg;
	public Text tipsLabel;
	bool isShow;
	int xSpacing;
	int ySpacing;
	const float targetHight = 150f;

	void Awake() {
		
	}
	// Use this for initialization
	void Start () {
	}
	public void showTips(string tips,bool isShowBG){
		tipsLabel.text = tips;
		isShow = isShowBG;
	}

	public void Play () {
		gameObject.SetActive(true);
		float fwidth = tipsLabel.preferredWidth;

        if (isShow) {
			// The background is the text's preferred width plus 50 by 40 tall; for example, a
			// width of 200 gives 250 by 40.
			showBg.GetComponent<RectTransform>().sizeDelta = new Vector2(fwidth+50,40);
			showBg.gameObject.SetActive(isShow);
		}else{
			showBg.gameObject.SetActive(false);
		}
		// Only this tween names an oncomplete method, so AnimationEnd runs once, when the move
		// ends.
		iTween.MoveTo(gameObject, iTween.Hash (
            "y", targetHight,
            "islocal", true,
			"time",GameVariable.showTipTime,
			"oncomplete", "AnimationEnd",
			"oncompleteparams", "end",
			"oncompletetarget", gameObject,
			"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(gameObject, iTween.Hash(
		"scale", Vector3.one*0.7f,
		"islocal", true,
			"time",GameVariable.showTipTime,
			"oncompleteparams", "end",
			"oncompletetarget", gameObject,
			"easeType", iTween.EaseType.easeInOutQuint));
		iTween.FadeTo(gameObject.transform.GetChild(0).gameObject, iTween.Hash("alpha", 0.1f,
			"amount", 0,
			"time",GameVariable.showTipTime,
			"oncompleteparams", "end",
			"easeType", iTween.EaseType.linear));
		iTween.FadeTo(gameObject.transform.GetChild(1).gameObject, iTween.Hash("alpha", 0.1f,
			"amount", 0,
			"time",GameVariable.showTipTime,
			"oncompleteparams", "end",
			"easeType", iTween.EaseType.linear));
	}

	void AnimationEnd (string f) {
		// Unity's bool conversion is false for a destroyed object, so a second destroy is not
		// scheduled.
		if (gameObject) {
			Object.Destroy(gameObject,GameVariable.showTipDelayTime);
		}
	}
}
