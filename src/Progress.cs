/*
 * Drives a bar sprite whose width is maxWidth scaled by currNum / maxNum. init sets the width at
 * once; setBlood and changeBlood clamp the value to 0..maxNum and animate the width over
 * CHANGE_TIME.
 */
using System;
using UnityEngine;

public class Progress : MonoBehaviour
{
	public void Awake()
	{
		// The default full width is the sprite's width at load; initPic replaces it.
		this.maxWidth = this.progress.width;
	}

	public void Start()
	{
	}

	public void initPic(string name, int depth, bool isShowBg, int maxWidth, int maxH)
	{
		this.progress.depth = depth;
		WW.UtilPic.setUISprite(name, this.progress);
		this.progress.MakePixelPerfect();
		this.maxWidth = maxWidth;
		this.progress.height = maxH;
		NGUITools.SetActive(this.bg.gameObject, isShowBg);
	}

	public void init(float maxNum, float currNum)
	{
		this.maxNum = maxNum;
		this.currNum = currNum;
		this.currWidth = this.getProgress();
		this.progress.width = this.currWidth;
	}

	/// <summary>
	/// E.g. maxWidth 200, currNum 40 and maxNum 100 give 80; the cast truncates toward zero.
	/// </summary>
	public int getProgress()
	{
		return (int)((float)this.maxWidth * (this.currNum / this.maxNum));
	}

	public void setBlood(int currBlood)
	{
		// Turns an absolute value into a delta: at 70, setBlood(50) passes -20.
		this.changeBlood((float)currBlood - this.currNum);
	}

	public void changeBlood(float changeValue)
	{
		this.currNum += changeValue;
		this.currNum = ((this.currNum >= 0f) ? this.currNum : 0f);
		this.currNum = ((this.currNum <= this.maxNum) ? this.currNum : this.maxNum);
		// The tween starts from the last computed width, not from the sprite's live width.
		int from = this.currWidth;
		this.currWidth = this.getProgress();
		TweenWidth component = this.progress.GetComponent<TweenWidth>();
		if (component != null)
		{
			UnityEngine.Object.Destroy(component);
		}
		component = this.progress.gameObject.AddComponent<TweenWidth>();
		component.duration = Progress.CHANGE_TIME;
		component.delay = 0f;
		component.from = from;
		component.to = this.currWidth;
		EventDelegate.Add(component.onFinished, new EventDelegate.Callback(this.end));
	}

	private void end()
	{
	}

	public static readonly float CHANGE_TIME = 0.3f;

	public UISprite progress;

	public UISprite bg;

	private int maxWidth;

	private float maxNum = 100f;

	private float currNum = 100f;

	private int currWidth;
}
