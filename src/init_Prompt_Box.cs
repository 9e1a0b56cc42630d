/*
 * Sets up a prompt dialog with a title, body text and up to two buttons. init runs in a fixed
 * order: it stores the button type, fills both labels, lets set_button_Type show, hide and place
 * the buttons, and finally replaces each button's click list. A null delegate makes that button
 * destroy the dialog instead of calling out.
 */
using System;
using UnityEngine;
using WW;
using WW.Data;
using WW.Datapool;
using WW.Save;
using WW.Soul;

/// <summary>
/// init_Prompt_Box.cs
/// </summary>
public class init_Prompt_Box : MonoBehaviour {
	public UILabel title_Label;
	public UILabel content_Label;
	public UIButton yes_button;
	public UIButton No_button;

	public Prompt_Box_Button_Type button_Type = Prompt_Box_Button_Type.No_setting;
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () {
		
	}
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update () {
		
	}

	public void init(Prompt_Box_Button_Type Box_Button_Type, string title_Label_XX, string content_Label, 
	                 EventDelegate ED_yseButton, EventDelegate ED_NoButton){
		button_Type = Box_Button_Type;
		// 设置标题栏
		set_title_Label(title_Label_XX);
		// 设置内容
		set_content_Label(content_Label);
		// 设置按钮属性
		set_button_Type();
		// 设置yse按钮的回调
		set_yes_button_BlackCall(ED_yseButton);
		// 设置 NO按钮的回调
		set_No_button_BlakcCall(ED_NoButton);
	}

	/// <summary>
	/// 设置按钮属性
	/// </summary>
	public void set_button_Type() {
		// No_setting hides both buttons. One_button centers yes at x 0. Two_button puts yes at -75
		// and No at 75, 150 units apart. Any other value leaves the buttons untouched.
		switch (button_Type) {
		case Prompt_Box_Button_Type.No_setting:
			Log.warn("按钮状态没有设置");
			// 没有初始化 那么隐藏两个按钮
			NGUITools.SetActive(yes_button.gameObject, false);
			NGUITools.SetActive(No_button.gameObject, false);
			break;
		case Prompt_Box_Button_Type.One_button:
			// 这里打开其中一个按钮
			NGUITools.SetActive(yes_button.gameObject, true);
			NGUITools.SetActive(No_button.gameObject, false);
			// 修改按钮的位置
			yes_button.gameObject.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case Prompt_Box_Button_Type.Two_button:
			// 开启两个按钮
			NGUITools.SetActive(yes_button.gameObject, true);
			NGUITools.SetActive(No_button.gameObject, true);
			// 修改按钮的位置
			yes_button.gameObject.transform.localPosition = new Vector3(-75, 0, 0);
			No_button.gameObject.transform.localPosition = new Vector3(75, 0, 0);
			break;
		}
	}
	/// <summary>
	/// 设置yse按钮的回调方法(也可以在外部直接 调用UIButton的添加方法为button添加方法)
	/// </summary>
	/// <param name="ED">Ed.</param>
	public void set_yes_button_BlackCall(EventDelegate ED) {
		if (ED != null) {
			// Clearing first keeps exactly one callback on the button, even if init runs more than
			// once.
			yes_button.onClick.Clear();
			yes_button.onClick.Add(ED);
		} else {
			yes_button.onClick.Clear();
			EventDelegate ED_1 =
				new EventDelegate(this, "delete_Prompt_Box");
			yes_button.onClick.Add(ED_1);
		}
	}

	/// <summary>
	/// 设置 NO按钮的回调方法(也可以在外部直接 调用UIButton的添加方法为button添加方法)
	/// </summary>
	/// <param name="ED">Ed.</param>
	public void set_No_button_BlakcCall(EventDelegate ED) {
		if (ED != null) {
			No_button.onClick.Clear();
			No_button.onClick.Add(ED);
		} else {
			// With no delegate given, the No button falls back to closing the dialog through
			// delete_Prompt_Box.
			No_button.onClick.Clear();
			EventDelegate ED_1 =
				new EventDelegate(this, "delete_Prompt_Box");
			No_button.onClick.Add(ED_1);
		}
	}

	public void set_title_Label(string text) {
		title_Label.text = text;
	}

	public void set_content_Label(string text) {
		content_Label.text = text;
	}

	public void delete_Prompt_Box() {
		// This destroys the whole dialog GameObject, not just this component.
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
