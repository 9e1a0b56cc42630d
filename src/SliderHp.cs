/*
 * Drives the bar widget shown above a placed card. It writes the level, picks owner-specific
 * sprites, switches between a level badge and an hp bar, and shows short timed texts: speech
 * bubbles, skill names and buff names. TransObj must run first, because it stores the card object,
 * owner and table row that muBiao, BeHit, BeHit_2 and storyMaoPao read. Timed hides are scheduled
 * through InvokeManager, and their handles in index, index2 and index_in are cancelled in
 * OnDisable, OnDestroy or RemoveTimeIndex.
 */
using UnityEngine;
using System;
using QUAVIRA;
using System.Collections;
using System.Collections.Generic;

public class SliderHp : MonoBehaviour
{
	private GameObject DropUpObj;

	public Dictionary<int, int> cardLevelA = new Dictionary<int, int>();

	public Dictionary<int, int> cardLevelB = new Dictionary<int, int>();

	private int cardId;

	private info_card_new myInfo_card;

	private Vector3 worldPosition;

	private Vector3 screenPosition;

	private string owner;

	public GameObject levelchushiUI;

	public GameObject levelHpUI;

	public int AroleLevel;

	public int BroleLevel;

	private int hp;

	public UISprite BGSprite;

	public GameObject maoPao;

	public UISprite maopao_Ui;

	public UILabel mapPao_Label;

	private int index_in;

	private GameObject goes;

	private bool isBehitJidi;

	private int index;

	private int index2;


	/// <summary>
	/// Shows the bubble with translated text and makes its background 50 units taller than the
	/// label. Any pending hide from an earlier call is cancelled first, so the old timer cannot
	/// close the new bubble. An index_in of 0 means no timer is pending.
	/// </summary>
	public void InitMaoPao(float time, int str, int storyEventId)
	{
		maoPao.SetActive(value: true);
		mapPao_Label.text = GameTranslation.getTranslationStr(str);
		maopao_Ui.height = mapPao_Label.height + 50;
		if (index_in != 0)
		{
			InvokeManager.removeTimeCount(index_in);
		}
		index_in = InvokeManager.addTimeCount(delegate
		{
			try
			{
				maoPao.SetActive(value: false);
			}
			catch (System.Exception)
			{
				throw;
			}
		}, time, 1f);
	}

	/// <summary>
	/// Only the level argument is used; it is written to both level badges.
	/// </summary>
	public void OnAwake(int cardId, string own, int _level)
	{
		int level = _level;
		LevelNumLabel(level);
	}

	/// <summary>
	/// Each badge's first child must carry a UILabel.
	/// </summary>
	public void LevelNumLabel(int level)
	{
		levelHpUI.transform.GetChild(0).GetComponent<UILabel>().text = level + "";
		levelchushiUI.transform.GetChild(0).GetComponent<UILabel>().text = level + "";
	}

	public void TransObj(GameObject go, int id, string _own, int _hp, int _level)
	{
		OnAwake(id, _own, _level);
		DropUpObj = go;
		cardId = id;
		owner = _own;
		// Sprite names depend only on whether this card's owner equals UtilFight.roleOwn.
		if (owner == UtilFight.roleOwn)
		{
			UtilPic.setUISprite("msg_011_2", levelchushiUI.GetComponent<UISprite>());
			UtilPic.setUISprite("msg_011_2", levelHpUI.GetComponent<UISprite>());
			UtilPic.setUISprite("msg_011_6", BGSprite);
		}
		else
		{
			UtilPic.setUISprite("msg_011_3", levelchushiUI.GetComponent<UISprite>());
			UtilPic.setUISprite("msg_011_3", levelHpUI.GetComponent<UISprite>());
			UtilPic.setUISprite("msg_011_4", BGSprite);
		}
		hp = _hp;
		// The hp bar starts hidden and is re-shown below only by the branch that needs it.
		levelHpUI.gameObject.SetActive(value: false);
		// The row must exist; muBiao, BeHit and BeHit_2 all read myInfo_card.Id.
		myInfo_card = GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, cardId);
		base.transform.GetChild(2).GetComponent<UILabel>().text = hp.ToString();
		if (myInfo_card.Id == 1001 || myInfo_card.Id == 1002)
		{
			base.transform.GetChild(2).GetComponent<UILabel>().text = hp.ToString();
		}
		if (myInfo_card.Id == 1002)
		{
			levelchushiUI.gameObject.SetActive(value: false);
		}
		// When the "fight.OpenBlood" system value is on, every card shows the hp bar. Otherwise,
		// own cards hide children 0–2, and only Id 1001 shows the level badge. An enemy 1002 shows
		// children 0–2 and the hp bar but hides that bar's level label. Other enemy cards hide
		// children 0–2 and show the level badge.
		if (UtilEnum.getSystemValueBool("fight.OpenBlood"))
		{
			levelHpUI.gameObject.SetActive(value: true);
			levelchushiUI.gameObject.SetActive(value: false);
		}
		else if (owner == UtilFight.roleOwn)
		{
			base.transform.GetChild(0).gameObject.SetActive(value: false);
			base.transform.GetChild(1).gameObject.SetActive(value: false);
			base.transform.GetChild(2).gameObject.SetActive(value: false);
			if (myInfo_card.Id == 1001)
			{
				levelchushiUI.gameObject.SetActive(value: true);
			}
		}
		else if (myInfo_card.Id == 1002)
		{
			base.transform.GetChild(0).gameObject.SetActive(value: true);
			base.transform.GetChild(1).gameObject.SetActive(value: true);
			base.transform.GetChild(2).gameObject.SetActive(value: true);
			levelHpUI.gameObject.SetActive(value: true);
			levelHpUI.transform.GetChild(0).gameObject.SetActive(value: false);
		}
		else
		{
			base.transform.GetChild(0).gameObject.SetActive(value: false);
			base.transform.GetChild(1).gameObject.SetActive(value: false);
			base.transform.GetChild(2).gameObject.SetActive(value: false);
			levelchushiUI.gameObject.SetActive(value: true);
		}
		// Both calls rely on DropUpObj and myInfo_card assigned above.
		muBiao();
		if (GameVariable.storyFight)
		{
			storyMaoPao();
		}
	}

	/// <summary>
	/// Runs only for enemy cards with Id 1001 or 1002 while GameVariable.noviceXinShou is below 2.
	/// The marker prefab is created under DropUpObj, kept hidden, and shown after 0.2 s with layer
	/// 15.
	/// </summary>
	public void muBiao()
	{
		if (GameVariable.noviceXinShou >= 2 || UtilFight.roleOwn == owner || (myInfo_card.Id != 1001 && myInfo_card.Id != 1002))
		{
			return;
		}
		goes = GameAuxiliary.getPrefab("Fight/mubiao", DropUpObj);
		goes.SetActive(value: false);
		DTime.ExecuteAfterSeconds(0.2f, delegate
		{
			goes.layer = 15;
			goes.SetActive(value: true);
		});
		if (myInfo_card.Id == 1001)
		{
			goes.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		}
		else
		{
			goes.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		}
		goes.transform.localEulerAngles = new Vector3(90f, 0f, 0f);
		if (myInfo_card.Id == 1001)
		{
			goes.transform.localPosition = new Vector3(0f, -0.25f, -0.37f);
			return;
		}
		if (myInfo_card.Id != 1002)
		{
			return;
		}
		// The x offset flips with both the viewing side and the card's side of x = 0. With roleOwn
		// "B" and the card at x = 3, it is +0.06; with any other roleOwn and the card at x = 3, it
		// is -0.06.
		if (UtilFight.roleOwn == "B")
		{
			if (DropUpObj.transform.localPosition.x > 0f)
			{
				goes.transform.localPosition = new Vector3(0.06f, -0.25f, -0.37f);
			}
			else
			{
				goes.transform.localPosition = new Vector3(-0.06f, -0.25f, -0.37f);
			}
		}
		else if (DropUpObj.transform.localPosition.x > 0f)
		{
			goes.transform.localPosition = new Vector3(-0.06f, -0.25f, -0.37f);
		}
		else
		{
			goes.transform.localPosition = new Vector3(0.06f, -0.25f, -0.37f);
		}
	}

	private void Start()
	{
	}

	private void OnEnable()
	{
		sign = 0;
	}

	private int sign;

	/// <summary>
	/// Rotation is reapplied every frame while DropUpObj is set: 180° around y when UtilFight.isB()
	/// is true, identity otherwise.
	/// </summary>
	public void Update()
	{
		if (DropUpObj != null)
		{
			if (sign == 0)
			{
				sign = 1;
			}
			if (UtilFight.isB())
			{
				base.transform.rotation = Quaternion.Euler(new Vector3(0f, -180f, 0f));
			}
			else
			{
				base.transform.rotation = Quaternion.identity;
			}
		}
	}

	/// <summary>
	/// Switches to hp mode and sets the slider fill to _hp/maxHp; for example, 30 and 120 give
	/// 0.25, since Convert.ToSingle makes the division floating-point. For Id 1001 or 1002 it sets
	/// isBehitJidi, after which BeHit_2 only hides the bubble.
	/// </summary>
	public void BeHit(int _hp, int maxHp)
	{
		maoPao.SetActive(value: false);
		base.transform.GetChild(0).gameObject.SetActive(value: true);
		base.transform.GetChild(1).gameObject.SetActive(value: true);
		levelHpUI.gameObject.SetActive(value: true);
		levelchushiUI.gameObject.SetActive(value: false);
		base.transform.GetChild(2).GetComponent<UILabel>().text = _hp.ToString();
		if (myInfo_card.Id == 1001 || myInfo_card.Id == 1002)
		{
			base.transform.GetChild(2).gameObject.SetActive(value: true);
			isBehitJidi = true;
		}
		if (myInfo_card.Id == 1002)
		{
			levelHpUI.transform.GetChild(0).gameObject.SetActive(value: false);
		}
		base.transform.GetComponent<UISlider>().value = Convert.ToSingle(_hp) / Convert.ToSingle(maxHp);
	}

	/// <summary>
	/// Same display as BeHit, but it stops after hiding the bubble once isBehitJidi is set, and it
	/// never sets that flag itself.
	/// </summary>
	public void BeHit_2(int _hp, int maxHp)
	{
		maoPao.SetActive(value: false);
		if (isBehitJidi)
		{
			return;
		}
		base.transform.GetChild(0).gameObject.SetActive(value: true);
		base.transform.GetChild(1).gameObject.SetActive(value: true);
		levelHpUI.gameObject.SetActive(value: true);
		levelchushiUI.gameObject.SetActive(value: false);
		base.transform.GetChild(2).GetComponent<UILabel>().text = _hp.ToString();
		if (myInfo_card.Id == 1001 || myInfo_card.Id == 1002)
		{
			base.transform.GetChild(2).gameObject.SetActive(value: true);
		}
		if (myInfo_card.Id == 1002)
		{
			levelHpUI.transform.GetChild(0).gameObject.SetActive(value: false);
		}
		base.transform.GetComponent<UISlider>().value = Convert.ToSingle(_hp) / Convert.ToSingle(maxHp);
	}

	private IEnumerator lerpAB(float b, float time)
	{
		while (true)
		{
			transform.GetComponent<UISlider>().value = Mathf.Lerp(transform.GetComponent<UISlider>().value, b, time);
			yield return null;
		}
	}

	/// <summary>
	/// An id of 0 or a missing row does nothing. Child 5 is shown only if the translation is
	/// non-empty, and it is hidden again by a timer.
	/// </summary>
	public void ShowSkillName(int id)
	{
		if (id == 0)
		{
			return;
		}
		info_skill tableByID = GameData.getInstance.getTableByID<info_skill>(TABLE_NAME.info_skill, id);
		if (tableByID != null)
		{
			if (tableByID.ShowNameId != 0)
			{
				base.transform.GetChild(5).GetComponent<UILabel>().text = GameTranslation.getTranslationStr(tableByID.ShowNameId);
				if (GameTranslation.getTranslationStr(tableByID.ShowNameId) != "")
				{
					base.transform.GetChild(5).gameObject.SetActive(value: true);
					index = InvokeManager.addTimeCount(delegate
					{
						try
						{
							if (base.transform != null && base.transform.GetChild(5) != null)
							{
								base.transform.GetChild(5).gameObject.SetActive(value: false);
							}
						}
						catch (System.Exception ex)
						{
							Log.error(ex);
							throw;
						}
					}, 1f, 1f);
				}
			}
			else
			{
				Log.log(tableByID.ShowNameId + "没有技能名字" + tableByID.Id);
				Log.log("技能名" + tableByID.TargetAnimation);
			}
		}
	}

	/// <summary>
	/// Child 6 is touched only when it exists, that is, when childCount is greater than 6.
	/// </summary>
	public void AddBufferName(int id)
	{
		if (id == 0)
		{
			return;
		}
		info_skill_buff tableByID = GameData.getInstance.getTableByID<info_skill_buff>(TABLE_NAME.info_skill_buff, id);
		if (tableByID != null)
		{
			if (tableByID.BufferName != 0 && GameTranslation.getTranslationStr(tableByID.BufferName) != "")
			{
				if (base.transform.childCount > 6)
				{
					base.transform.GetChild(6).GetComponent<UILabel>().text = GameTranslation.getTranslationStr(tableByID.BufferName);
				}
				if (GameTranslation.getTranslationStr(tableByID.BufferName) != "" && base.transform.childCount > 6)
				{
					base.transform.GetChild(6).gameObject.SetActive(value: true);
					// The label starts at BufferNameposition and tweens linearly to local y 76
					// over 1 s. When the timer hides it, it is moved back to the start so the next
					// buff begins from there.
					base.transform.GetChild(6).localPosition = tableByID.BufferNameposition;
					base.transform.GetChild(6).GetComponent<UILabel>().fontSize = tableByID.BufferNameSize;
					Hashtable hashtable = iTween.Hash("time", 1f, "y", 76, "islocal", true, "easeType", iTween.EaseType.linear);
					iTween.MoveTo(base.transform.GetChild(6).gameObject, hashtable);
					index2 = InvokeManager.addTimeCount(delegate
					{
						try
						{
							if (base.transform != null && base.transform.GetChild(6) != null)
							{
								base.transform.GetChild(6).gameObject.SetActive(value: false);
								base.transform.GetChild(6).localPosition = tableByID.BufferNameposition;
							}
						}
						catch (System.Exception e)
						{
							Log.error(e);
							throw;
						}
					}, 1f, 1f);
				}
			}
			else
			{
				Log.log(tableByID.BufferName + "没有技能名字" + tableByID.InfoID);
			}
		}
	}

	/// <summary>
	/// Shows a bubble for the first DefaultCard entry that matches the object's name and whose
	/// event card MapBubble is not "0". No hide timer is set. A matching name must parse as an int.
	/// </summary>
	public void storyMaoPao()
	{
		info_story tableByID = GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId);
		for (int i = 0; i < tableByID.DefaultCard.Count; i++)
		{
			if (DropUpObj.name == tableByID.DefaultCard[i])
			{
				info_event_card eventCard = GameData.getInstance.getTableByID<info_event_card>(TABLE_NAME.info_event_card, int.Parse(DropUpObj.name));
				if (eventCard.MapBubble != 0.ToString())
				{
					maoPao.SetActive(value: true);
					mapPao_Label.text = GameTranslation.getTranslationStr(int.Parse(eventCard.MapBubble));
					maopao_Ui.height = mapPao_Label.height + 50;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Cancels all three timers, including the bubble's, and hides the marker. RemoveTimeIndex
	/// skips zero handles and leaves index_in. OnDestroy cancels only index and index2.
	/// </summary>
	public void OnDisable()
	{
		InvokeManager.removeTimeCount(index);
		InvokeManager.removeTimeCount(index2);
		InvokeManager.removeTimeCount(index_in);
		if (goes != null)
		{
			goes.SetActive(value: false);
		}
	}

	public void RemoveTimeIndex()
	{
		if (index != 0)
		{
			InvokeManager.removeTimeCount(index);
		}
		if (index2 != 0)
		{
			InvokeManager.removeTimeCount(index2);
		}
	}

	public void OnDestroy()
	{
		InvokeManager.removeTimeCount(index);
		InvokeManager.removeTimeCount(index2);
	}
}
