/*
 * Animates one tip between two positions with a TweenPosition and destroys its own GameObject when
 * the tween ends. The string overload sets the label's text, font size, spacing and colors, then
 * calls play. The UILabel overload swaps in an external label and calls play directly. Both remove
 * the background sprite when isShowBG is false.
 */
using UnityEngine;
using WW.Soul;

/// <summary>
/// UITips.cs
/// </summary>
public class UITips : MonoBehaviour {
	public int fontSize = 28;
	public string showString = "";
	public string str = "";
	private GameObject gameObj;
	private Vector3 initposition;
	private Vector3 endposition;
	public Font trueType;
	public Vector3 showstartPosition;
	public Vector3 showendPosition;
	public Color fontColor;
	public Color fontTopColor;
	public Color fontBottomColor;
	public int xSpacing;
	public int ySpacing;
	public UISprite tipsUISprite;
	public UILabel tipsUILabel;
	public bool isShowBG;

	// Use this for initialization
	void Start () {
	
	}
	
	public void showTips(){
		showTips (str, isShowBG);
	}

	public void showTips(string str, bool isShowBG){

		if (!isShowBG) {
			Destroy(tipsUISprite);
		}
		initposition = showstartPosition;
		endposition = showendPosition;
		tipsUILabel.text = str;
		
		// showString wins over the str argument, so the text assigned just above is always
		// replaced. An empty showString shows a fixed fallback message instead.
		if (string.IsNullOrEmpty(showString)) {
			tipsUILabel.text = "系统错误或没有找到此语言";
		} else {
			tipsUILabel.text = showString;
		}
		tipsUILabel.fontSize = fontSize;
		// A color equal to the BlackNoAlpha value counts as unset, so the label keeps its own
		// color.
		if(fontColor != Util_string_color.getColors(Color_TYPE.BlackNoAlpha)){
			tipsUILabel.color = fontColor;
		}

		if(fontTopColor != Util_string_color.getColors(Color_TYPE.BlackNoAlpha)){
			tipsUILabel.gradientTop = fontTopColor;
		}
		if(fontBottomColor != Util_string_color.getColors(Color_TYPE.BlackNoAlpha)){
			tipsUILabel.gradientBottom = fontBottomColor;
		}
		tipsUILabel.spacingX = xSpacing;
		tipsUILabel.spacingY = ySpacing;

		play ();
	}

	public void showTips(UILabel str, bool isShowBG){
		tipsUILabel = str;
		if (!isShowBG) {
			Destroy(tipsUISprite);
		}
		play ();
	}
	
	private void play(){

		// This uses integer math: a label 200 wide with fontSize 20 and spacingX 2 gives 200 +
		// 200/20*2 + 30 = 250.
		tipsUISprite.width = tipsUILabel.width + tipsUILabel.width / tipsUILabel.fontSize* tipsUILabel.spacingX + 30;
		tipsUISprite.height = tipsUILabel.height + tipsUILabel.height / tipsUILabel.fontSize* tipsUILabel.spacingY + 20;

		TweenPosition go = this.gameObject.GetComponent<TweenPosition>();
		
		if (go != null) {
			// Any earlier tween is removed, so only the new one with fresh from and to values
			// fires onFinished.
			Destroy(go);
		}
		
		go = this.gameObject.AddComponent<TweenPosition>();
		
		go.duration = GameVariable.showTipTime;
		go.delay = GameVariable.showTipDelayTime;
		go.from = initposition;
		go.to = endposition;

		// When the tween completes, endtips destroys the whole tip object.
		EventDelegate.Add(go.onFinished, endtips);
	}
	
	private void endtips() {
		if (this.gameObject) {
			Destroy(this.gameObject);
		}
	}
}
