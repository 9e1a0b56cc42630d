/*
 * Shows a floating damage or heal number built from sprites and animates it through a chain of
 * NGUI tweens before destroying its own GameObject. changeNumber places the object, calls addNum
 * to lay out an icon, a prefix sprite and one glyph sprite per character, then starts the first
 * tween. Each stage's onFinished callback starts the next: play1, play2, play3, play5, play4 and
 * finally del. fromX and toX are shared scratch vectors reused for both scale and position
 * targets, so each stage sets them right before use.
 */
using System;
using System.Collections;
using UnityEngine;

public class FightHurtNumber_2 : MonoBehaviour
{
	/// <summary>
	/// Lays sprites left to right under hurtNumGOB: allLength is the running x offset, each sprite
	/// sits with its left edge there and advances it by its width, and digit glyphs overlap their
	/// neighbour by 25 units.
	/// </summary>
	public void addNum(battleHurtTip type, int hurt_number)
	{
		this.allLength = 0;
		string text = "";
		// The icon sprite name is typePic followed by the enum's integer value.
		UISprite uisprite = WW.UtilPic.addNewUISprite(this.typePic + (int)type, this.hurtNumGOB);
		if (uisprite != null)
		{
			uisprite.pivot = UIWidget.Pivot.Left;
			uisprite.transform.localPosition = new Vector3((float)this.allLength, 0f, 0f);
			this.allLength += uisprite.width;
		}
		WW.Log.log(false);
		battleHurtTip battleHurtTip = battleHurtTip.battleHurtTip_Normal;
		if (battleHurtTip != battleHurtTip.battleHurtTip_Normal)
		{
			if (battleHurtTip == battleHurtTip.battleHurtTip_Crit)
			{
				text = "zd_5";
			}
			else if (battleHurtTip == battleHurtTip.battleHurtTip_Drink)
			{
				text = "zd_8";
			}
			else if (battleHurtTip == battleHurtTip.battleHurtTip_Du)
			{
				text = "zd_6";
			}
			else if (battleHurtTip == battleHurtTip.battleHurtTip_JIAN)
			{
				text = "zd_6";
			}
			else if (battleHurtTip == battleHurtTip.battleHurtTip_TRUE_DAMAGE)
			{
				text = "zd_6";
			}
		}
		else if (hurt_number > 0)
		{
			text = "zd_8";
		}
		else
		{
			text = "zd_6";
		}
		// The chosen prefix is also the base name of every glyph below; e.g. hurt_number 25 gives
		// prefix zd_8 and string +25, so glyphs zd_8_+, zd_8_2 and zd_8_5, while -7 gives zd_6_-
		// and zd_6_7.
		uisprite = WW.UtilPic.addNewUISprite(text, this.hurtNumGOB);
		if (uisprite != null)
		{
			uisprite.pivot = UIWidget.Pivot.Left;
			uisprite.transform.localPosition = new Vector3((float)this.allLength, 0f, 0f);
			this.allLength += uisprite.width;
		}
		string text2 = hurt_number.ToString();
		if (hurt_number > 0)
		{
			text2 = "+" + text2;
		}
		char[] array = text2.ToCharArray();
		for (int i = 0; i < array.Length; i++)
		{
			string name_spirte = text + "_" + array[i];
			// listUISprite survives between calls; for an index it already holds, the stored
			// sprite is reactivated and allLength is not advanced.
			if (i < this.listUISprite.Count)
			{
				uisprite = this.listUISprite[i] as UISprite;
				WW.UtilPic.addNewUISprite(name_spirte, this.hurtNumGOB);
				NGUITools.SetActive(uisprite.gameObject, true);
			}
			else
			{
				uisprite = WW.UtilPic.addNewUISprite(name_spirte, this.hurtNumGOB);
				if (uisprite != null)
				{
					uisprite.pivot = UIWidget.Pivot.Left;
					uisprite.transform.localPosition = new Vector3((float)this.allLength - 25f, 0f, 0f);
					this.allLength += uisprite.width - 25;
					this.listUISprite.Add(uisprite);
				}
			}
			if (uisprite != null)
			{
				// Glyph i is renamed 1000+i, so the third glyph becomes 1002, and is drawn as a
				// simple sprite at depth 99.
				uisprite.name = (i + 1000).ToString();
				uisprite.type = UIBasicSprite.Type.Simple;
				uisprite.depth = 99;
			}
		}
		// Centres the row on the object: a total allLength of 120 moves hurtNumGOB to x = -60.
		this.hurtNumGOB.transform.localPosition = new Vector3((float)(-(this.allLength / 2)), 0f, 0f);
	}

	/// <summary>
	/// Integer entry point; it logs the pair at error level and casts the int to battleHurtTip.
	/// </summary>
	public void changeNumber(int type, int hurt_number, Vector3 fromXYZ)
	{
		WW.Log.error(string.Concat(new object[]
		{
			type,
			"   ",
			hurt_number
		}), new object[0]);
		this.changeNumber((battleHurtTip)type, hurt_number, fromXYZ);
	}

	/// <summary>
	/// With the default times the whole chain runs 0.2 + 0.1 + 0.1 + 0.4 + 0.3 + 0.1 = 1.2 seconds
	/// before the object destroys itself.
	/// </summary>
	public void changeNumber(battleHurtTip type, int hurt_number, Vector3 fromXYZ)
	{
		base.gameObject.transform.localPosition = fromXYZ;
		// Raises the start point 30 units above fromXYZ and sets z to 0.
		base.gameObject.transform.localPosition = new Vector3
		{
			x = base.gameObject.transform.localPosition.x,
			y = base.gameObject.transform.localPosition.y + 30f,
			z = 0f
		};
		this.Labelhurt_num.text = "";
		this.addNum(type, hurt_number);
		this.fromX.Set(0.4f, 0.4f, 0.4f);
		this.toX.Set(1.5f, 1.5f, 1.5f);
		// Any earlier tween of the same kind is destroyed first, so only the new one drives the
		// transform.
		TweenScale tweenScale = base.gameObject.GetComponent<TweenScale>();
		if (tweenScale != null)
		{
			UnityEngine.Object.Destroy(tweenScale);
		}
		tweenScale = base.gameObject.AddComponent<TweenScale>();
		tweenScale.from = this.fromX;
		tweenScale.to = this.toX;
		tweenScale.duration = this.time1;
		tweenScale.delay = 0f;
		// Vector3 is a value type, so the scale tween already holds its own copies and reusing
		// fromX and toX for the 50-unit rise leaves it unchanged.
		this.fromX = base.gameObject.transform.localPosition;
		this.toX = base.gameObject.transform.localPosition;
		this.toX.y += 50f;
		TweenPosition tweenPosition = base.gameObject.GetComponent<TweenPosition>();
		if (tweenPosition != null)
		{
			UnityEngine.Object.Destroy(tweenPosition);
		}
		tweenPosition = base.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = this.fromX;
		tweenPosition.to = this.toX;
		tweenPosition.duration = this.time1;
		tweenPosition.delay = 0f;
		// Only the scale tween carries the callback; both tweens share time1, so the chain
		// continues when both end.
		EventDelegate.Add(tweenScale.onFinished, new EventDelegate.Callback(this.play1));
	}

	/// <summary>
	/// Shrinks back from 1.5 to normal size over time2 and turns the label white.
	/// </summary>
	private void play1()
	{
		this.Labelhurt_num.color = Color.white;
		this.fromX.Set(1.5f, 1.5f, 1.5f);
		this.toX.Set(1f, 1f, 1f);
		TweenScale tweenScale = base.gameObject.GetComponent<TweenScale>();
		if (tweenScale != null)
		{
			UnityEngine.Object.Destroy(tweenScale);
		}
		tweenScale = base.gameObject.AddComponent<TweenScale>();
		tweenScale.from = this.fromX;
		tweenScale.to = this.toX;
		tweenScale.duration = this.time2;
		EventDelegate.Add(tweenScale.onFinished, new EventDelegate.Callback(this.play2));
	}

	/// <summary>
	/// A scale from 1 to 1 changes nothing visible; it only acts as a timer of length time2 before
	/// play3.
	/// </summary>
	private void play2()
	{
		this.Labelhurt_num.color = this.colors;
		this.fromX.Set(1f, 1f, 1f);
		this.toX.Set(1f, 1f, 1f);
		TweenScale tweenScale = base.gameObject.GetComponent<TweenScale>();
		if (tweenScale != null)
		{
			UnityEngine.Object.Destroy(tweenScale);
		}
		tweenScale = base.gameObject.AddComponent<TweenScale>();
		tweenScale.from = this.fromX;
		tweenScale.to = this.toX;
		tweenScale.duration = this.time2;
		EventDelegate.Add(tweenScale.onFinished, new EventDelegate.Callback(this.play3));
	}

	/// <summary>
	/// Another pause, time3 long, that then hands over to play5.
	/// </summary>
	private void play3()
	{
		this.fromX.Set(1f, 1f, 1f);
		this.toX.Set(1f, 1f, 1f);
		TweenScale tweenScale = base.gameObject.GetComponent<TweenScale>();
		if (tweenScale != null)
		{
			UnityEngine.Object.Destroy(tweenScale);
		}
		tweenScale = base.gameObject.AddComponent<TweenScale>();
		tweenScale.from = this.fromX;
		tweenScale.to = this.toX;
		tweenScale.duration = this.time3;
		EventDelegate.Add(tweenScale.onFinished, new EventDelegate.Callback(this.play5));
	}

	/// <summary>
	/// Lifts the number by goY, 40 units by default, over time5, then calls play4.
	/// </summary>
	private void play5()
	{
		this.fromX = base.gameObject.transform.localPosition;
		this.toX = base.gameObject.transform.localPosition;
		this.toX.y = this.toX.y + (float)this.goY;
		TweenPosition tweenPosition = base.gameObject.GetComponent<TweenPosition>();
		if (tweenPosition != null)
		{
			UnityEngine.Object.Destroy(tweenPosition);
		}
		tweenPosition = base.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = this.fromX;
		tweenPosition.to = this.toX;
		tweenPosition.duration = this.time5;
		tweenPosition.delay = 0f;
		EventDelegate.Add(tweenPosition.onFinished, new EventDelegate.Callback(this.play4));
	}

	/// <summary>
	/// Final stage: squashes x to 0.1 and stretches y to 4 while rising another 50 units over
	/// time4, fades Pic_baoji from alpha 1 to 0.1 if it is set, then del removes the object.
	/// </summary>
	private void play4()
	{
		this.fromX.Set(1f, 1f, 1f);
		this.toX.Set(0.1f, 4f, 1f);
		TweenScale tweenScale = base.gameObject.GetComponent<TweenScale>();
		if (tweenScale != null)
		{
			UnityEngine.Object.Destroy(tweenScale);
		}
		tweenScale = base.gameObject.AddComponent<TweenScale>();
		tweenScale.from = this.fromX;
		tweenScale.to = this.toX;
		tweenScale.duration = this.time4;
		this.fromX = base.gameObject.transform.localPosition;
		this.toX = base.gameObject.transform.localPosition;
		this.toX.y += 50f;
		TweenPosition tweenPosition = base.gameObject.GetComponent<TweenPosition>();
		if (tweenPosition != null)
		{
			UnityEngine.Object.Destroy(tweenPosition);
		}
		tweenPosition = base.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = this.fromX;
		tweenPosition.to = this.toX;
		tweenPosition.duration = this.time4;
		tweenPosition.delay = 0f;
		if (this.Pic_baoji != null)
		{
			TweenAlpha tweenAlpha = this.Pic_baoji.gameObject.GetComponent<TweenAlpha>();
			if (tweenAlpha != null)
			{
				UnityEngine.Object.Destroy(tweenAlpha);
			}
			tweenAlpha = this.Pic_baoji.gameObject.AddComponent<TweenAlpha>();
			tweenAlpha.from = 1f;
			tweenAlpha.to = 0.1f;
			tweenAlpha.duration = this.time4;
			tweenAlpha.delay = 0f;
		}
		EventDelegate.Add(tweenScale.onFinished, new EventDelegate.Callback(this.del));
	}

	/// <summary>
	/// Resets the label and Pic_baoji, then tweens from the current fromX to toX over 3 seconds and
	/// destroys the object.
	/// </summary>
	private void aggin()
	{
		this.Labelhurt_num.text = "";
		if (this.Pic_baoji != null)
		{
			TweenAlpha tweenAlpha = this.Pic_baoji.gameObject.GetComponent<TweenAlpha>();
			if (tweenAlpha != null)
			{
				UnityEngine.Object.Destroy(tweenAlpha);
			}
			this.Pic_baoji.alpha = 1f;
			NGUITools.SetActive(this.Pic_baoji.gameObject, false);
		}
		TweenPosition tweenPosition = base.gameObject.GetComponent<TweenPosition>();
		if (tweenPosition != null)
		{
			UnityEngine.Object.Destroy(tweenPosition);
		}
		tweenPosition = base.gameObject.AddComponent<TweenPosition>();
		tweenPosition.from = this.fromX;
		tweenPosition.to = this.toX;
		tweenPosition.duration = 3f;
		tweenPosition.delay = 0f;
		EventDelegate.Add(tweenPosition.onFinished, new EventDelegate.Callback(this.del));
	}

	private void del()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public UILabel Labelhurt_num;

	public UISprite Pic_baoji;

	public float time1 = 0.2f;

	public float time2 = 0.1f;

	public float time3 = 0.4f;

	public float time4 = 0.1f;

	public float time5 = 0.3f;

	private int goY = 40;

	public GameObject hurtNumGOB;

	private Vector3 fromX;

	private Vector3 toX;

	private Color colors;

	private int allLength;

	private ArrayList listUISprite = new ArrayList();

	private string typePic = "ui_500_";
}
