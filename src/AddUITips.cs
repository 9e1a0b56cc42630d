/*
 * Creates tip popups as children of this object from the tipsGameObject prefab and puts them on
 * layer 30. The string overload fills a hidden UITips with this component's font, colors, spacing
 * and end position, then appends it to a queue. goAdd is started by Start on a repeating timer and
 * shows the oldest queued tip on each tick. The UILabel overload skips the queue and shows its tip
 * at once.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AddUITips.cs
/// </summary>
public class AddUITips : MonoBehaviour {

	/// <summary>
	/// 提示
	/// </summary>
	public GameObject tipsGameObject;
	public Font trueType;
	public int fontSize = 20;
	public string showString = "";
	public Vector3 showstartPosition;
	public Vector3 showendPosition;
	private Vector3 zeropostion;
	public int xSpacing;
	public int ySpacing;
	public Color fontColor;
	public Color fontTopColor;
	public Color fontBottomColor;
	//是否添加背景
	public bool isShowBG = true;
	/// <summary>
	/// First-in, first-out queue of configured but inactive tips. Only the string overload adds to
	/// it and only goAdd removes from it.
	/// </summary>
	private List<UITips> list = new List<UITips>();

	public void showTips(UILabel text, bool tempisShowBG = false){
		
		zeropostion.Set (0, 0, 0);
		
		if (this.gameObject != null && tipsGameObject != null) {
			GameObject go = NGUITools.AddChild(this.gameObject, tipsGameObject);
			if(go!=null){
				NGUITools.SetLayer(go.gameObject, 30);
				UITips uitips = go.GetComponent<UITips>();
				if(uitips != null){
					uitips.showTips(text, tempisShowBG);
				}
			}
		}
	}

	void Start(){
		// The first release comes one second after start, then one every
		// GameVariable.showTipReplay seconds, so queued tips appear spaced by that interval.
		InvokeRepeating ("goAdd", 1f, GameVariable.showTipReplay);
	}

	public void goAdd() {
		if (list.Count > 0) {
			UITips uitips = list [0];
			uitips.gameObject.SetActive (true);
			uitips.showTips ();
			list.RemoveAt (0);
		}
	}

	public void showTips(string text, bool tempisShowBG = false){
		
		zeropostion.Set (0, 0, 0);
		
		if (this.gameObject != null && tipsGameObject != null) {
			GameObject go = NGUITools.AddChild(this.gameObject, tipsGameObject);
			if(go!=null){
				NGUITools.SetLayer(go.gameObject, 30);
				UITips uitips = go.GetComponent<UITips>();
				if(uitips != null){
					// The tip stays inactive, and so hidden, until goAdd takes it from the queue.
					uitips.gameObject.SetActive(false);
					uitips.showString = text;
					// If the end position is unset, it becomes 50 units above the start: a start
					// of (10, 20, 0) gives an end of (10, 70, 0). The field is overwritten, so
					// later tips reuse this end.
					if(showendPosition == zeropostion){
						showendPosition.Set(showstartPosition.x, showstartPosition.y + 50, 0);
					}
					uitips.showendPosition = showendPosition;
					uitips.trueType = trueType;
					uitips.fontSize = fontSize;
					uitips.fontColor = fontColor;
					uitips.fontTopColor = fontTopColor;
					uitips.fontBottomColor = fontBottomColor;
					uitips.xSpacing = xSpacing;
					uitips.ySpacing = ySpacing;
					uitips.str = text;
					uitips.isShowBG = tempisShowBG;
					list.Add(uitips);
				}
			}
		}
	}
}
