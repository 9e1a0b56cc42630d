/*
 * Runs a timed hero-recruit reveal and then shows the hero that was drawn. OnEnable shows Canvas2
 * and schedules TweenShow after cardStartDelay seconds, which in turn schedules chageAni to flip
 * the card and show okBtn. okBtn, backbtn_2, effectbtn (after 2 s) or a 7-second timer then call
 * changeObj. changeObj switches to Canvas1, spawns the model for
 * PadGameVariable.cardList[cardIndex], plays its "stand" state, and stores and saves the hero if
 * it is new. backBtn then loads the "checkpoint" scene and advances cardIndex, and the istrue flag
 * makes that step run once.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
using DG;
using LitJson;
using DG.Tweening;
using System;

public class HeroRecruitCon : MonoBehaviour
{
	/// <summary>
	/// Canvas1 and Canvas2 are switched as a pair through SetCanvel, and spawned models are
	/// parented under Canvas1's first child.
	/// </summary>
	public GameObject Canvas1;
	public GameObject Canvas2;
	public GameObject donghuaobj; 
	public GameObject CardBtn;
	/// <summary>
	/// moveDuration and moveStartDelay are copied into CardBtn's TweenPosition in OnEnable, so
	/// changing them later has no effect until the next enable.
	/// </summary>
	public float moveDuration = 0.5f; 
	public float moveStartDelay = 0; 
    /// <summary>
    /// Seconds from enable until TweenShow runs, and from each "play" until chageAni runs.
    /// </summary>
    public float cardStartDelay = 5f;
    public float qieDelay = 1f;
    TweenPosition itTweenPosition;
    public Animator mRecruitAnimator;
	public Button okBtn;
	public Button backBtn;
	public GameObject backObj;
	private Animator mofeiAnimator;
	public Button effectbtn;
	public Button backbtn_2;
	/// <summary>
	/// Currently spawned hero model; it is destroyed before a replacement is created.
	/// </summary>
	GameObject itgame;
	/// <summary>
	/// Set only by backBtnEvent; it blocks the 7-second timer from calling changeObj and makes
	/// further back presses do nothing.
	/// </summary>
	bool istrue = false;

	public Text queding ;
	public Text tiaoguo ;
	/// <summary>
	/// getRandomNum gives -1 once cardIndex reaches the end of cardList, and then nothing is
	/// spawned. When the test flag isceshiCard is set, "hero/mofei" is spawned and the card table
	/// is skipped. If DBInfocardnew.Get returns null, the previous model is kept.
	/// </summary>
	public void CardBtnEvent()
	{
		int id_card = getRandomNum();
		if(id_card == -1)
		{
			Log.error("数据错误");
			return;
		}
		if(PadGameVariable.isceshiCard)
		{
			if(itgame != null)
			{
				Destroy(itgame);
				itgame = null;
			}
			if(itgame == null)
			{
				itgame = GameAuxiliary.getPlayerfab("hero/mofei");
				itgame.transform.parent = Canvas1.transform.GetChild(0);
				itgame.transform.localPosition = new Vector3(0,-105,-1307);
				itgame.transform.localRotation = Quaternion.Euler(0, 180, 0) ;
				itgame.transform.localScale = new Vector3(200,200,200);
				
				mofeiAnimator = itgame.GetComponent<Animator>();
			}
			return;
		}

		Log.error("heroid:"+id_card);
		DBInfocardnew itinfo_card_new =  DBInfocardnew.Get(id_card);
		if(itinfo_card_new != null)
		{
			if(itgame != null)
			{
				Destroy(itgame);
				itgame = null;
			}
			if(itgame == null)
			{
				itgame = GameAuxiliary.getPlayerfab("hero/"+itinfo_card_new.model);
				itgame.transform.parent = Canvas1.transform.GetChild(0);
				itgame.transform.localPosition = new Vector3(0,-105,-1307);
				itgame.transform.localRotation = Quaternion.Euler(0, 180, 0) ;
				itgame.transform.localScale = new Vector3(200,200,200);
				Log.error("itinfo_card_new.model:"+itinfo_card_new.model);
				// The "tank" and "zhishengji" models override the default rotation, scale or
				// position set just above.
				if(itinfo_card_new.model == "tank")
				{
					itgame.transform.localRotation = Quaternion.Euler(0, 145, 0) ;
					itgame.transform.localScale = new Vector3(1000,1000,1000);
				}
				else if(itinfo_card_new.model == "zhishengji")
				{
					itgame.transform.localPosition = new Vector3(0,-200,-900);
				}
				// PlayIdle uses this animator, so it must be set before changeObj calls PlayIdle.
				mofeiAnimator = itgame.GetComponent<Animator>();
				
			}
		}
		Log.error("CardBtnEvent"+id_card);
    }
	
	private void OnEnable()
	{

        istrue = false;
		donghuaobj.gameObject.SetActive(true);
		OpenCanvas2();

        itTweenPosition = CardBtn.GetComponent<TweenPosition>();
		itTweenPosition.enabled = false;
		itTweenPosition.duration = moveDuration;  
		itTweenPosition.delay = moveStartDelay;  
		CardBtn.gameObject.SetActive(false);
		// Listeners added here are removed in OnDisable, so enabling the object again does not
		// register them twice.
		okBtn.onClick.AddListener(okBtnEvent);
        backbtn_2.onClick.AddListener(okBtnEvent);
		okBtn.gameObject.SetActive(false);
		backObj.SetActive(false);
		
        // Invoke works by method name string, so renaming TweenShow or chageAni stops the call
        // without a compile error.
        Invoke("TweenShow", cardStartDelay);
		effectbtn.onClick.AddListener(effectBtnEvent);
	}

	private void OnDisable()
	{
        okBtn.onClick.RemoveListener(okBtnEvent);
        backbtn_2.onClick.RemoveListener(okBtnEvent);
		effectbtn.onClick.RemoveListener(effectBtnEvent);
	}

	void Start () {

	}


    public void onButtonInit()
    {
		UGUIUtilTips.showTips("22222222222222222222222");
    }
    void TweenShow()
    {
		SoundManager.Instance.PlayAudioEffect(3);
        Log.error("TweenShow");
		CardBtn.gameObject.SetActive(true);
		itTweenPosition.enabled = true ;
		mRecruitAnimator.Play("play",0,0);
		CardBtn.transform.GetChild(1).gameObject.SetActive(true);

		Invoke("chageAni", qieDelay);
    }

	/// <summary>
	/// Turns the card to face away (180° about Y), reveals okBtn and hides the card's second child.
	/// </summary>
	void chageAni()
	{
		CardBtn.transform.rotation = Quaternion.Euler(0, 180, 0) ;
		okBtn.gameObject.SetActive(true);
		CardBtn.transform.GetChild(1).gameObject.SetActive(false);
	}

	/// <summary>
	/// 播放空闲动画
	/// </summary>
	void PlayIdle()
	{
		if(mofeiAnimator == null)
		{
			return;
		}
		mofeiAnimator.Play("stand",0,0);
	}

	void effectBtnEvent()
	{
		// Removing itself first means a second press cannot schedule another chageAni and
		// changeObj.
		effectbtn.onClick.RemoveListener(effectBtnEvent);
		CardBtn.transform.GetChild(1).gameObject.SetActive(true);
		mRecruitAnimator.Play("play",0,0);


		Invoke("chageAni", qieDelay);
		Invoke("changeObj", 2);
	}

	void okBtnEvent()
	{
		Log.error("okBtnEvent");
		changeObj();
	}
	/// <summary>
	/// OpenCanvas1 must run before CardBtnEvent so the parent exists when the model is spawned.
	/// PlayIdle must run after CardBtnEvent so it drives the new model's animator.
	/// </summary>
	void changeObj()
	{
		OpenCanvas1();
		donghuaobj.gameObject.SetActive(false);
		CardBtnEvent();
		PlayIdle();
		okBtn.gameObject.SetActive(false);
		backObj.SetActive(true);
		backBtn.onClick.AddListener(backBtnEvent);
		
		
		// Draw 0 plays effect 4 and sends count 27. Draw 1 plays effect 5 and sends count 28. Any
		// later draw plays only effect 4.
		if(PadGameVariable.cardIndex == 0)
		{
			SoundManager.Instance.PlayAudioEffect(4);
			SdkManager.Instance.CountUmeng(27);
		}
		else if(PadGameVariable.cardIndex == 1)
		{
			SoundManager.Instance.PlayAudioEffect(5);
			SdkManager.Instance.CountUmeng(28);
		}
		else{
			SoundManager.Instance.PlayAudioEffect(4);
		}
		
		

		if(PadGameVariable.cardIndex>-1 && PadGameVariable.cardIndex < PadGameVariable.cardList.Count)
		{
			Log.error("PadGameVariable.cardIndex:"+PadGameVariable.cardIndex);
			int ids = PadGameVariable.cardList[PadGameVariable.cardIndex];
			
			// An owned hero returns before saving, and Dictionary.Add would throw on the duplicate
			// key.
			if(PadGameVariable.heroDataList.ContainsKey(ids))
            {  
                 return;
            }

			// A newly drawn hero starts at level 1 with IsTheBattle set to 1.
			heroData itdata = new heroData();
            itdata.Id = ids;
            itdata.Level = 1;
			itdata.IsTheBattle = 1;

            PadGameVariable.heroDataList.Add(itdata.Id, itdata);
			JsonCommand command = new JsonCommand("army.armyUserDataSave");
            command.appendParam("userId", PadGameVariable.userId);
            command.appendParam("keySet", "heroDataList");
            // The whole hero list is serialized and saved under the key "heroDataList", not only
            // the new entry.
            command.appendParam("valueSet", padGameData.saveHeroDataList());
            GameAuxiliary.sendDataWait(command, armyUserDataSave_BlackCall);
			Log.error("保存数据");
		}
	}




	public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
      if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall"); 
        }
        return data.isSuccess();
    }

	/// <summary>
	/// Example: with cardIndex 1, novice step 10 is completed and saved. Store 5 opens the first
	/// time only, guarded by the "ischapte11" flag. cardIndex then becomes 2 and is stored under
	/// "ischouka", so the next recruit uses the next card.
	/// </summary>
	private void backBtnEvent()
	{
		if(istrue)
		{
			return;
		}
		Log.error("backBtnEvent");
		BriraTroHelper.instance.SceneLoading("checkpoint", 1);
		if(padnovice.openCompleteNoviceData(10))
		{
			sendSaveLoacl();
		}

		if(PadGameVariable.cardIndex == 1)
		{
			padnovice.openCompleteNoviceData_2(10);
			sendSaveLoacl();
			if(!padGameData.GetStoreInfo("ischapte11"))
        	{
				BriraTroHelper.Instance.PlayStore(5, 0);
				padGameData.SetStoreInfo("ischapte11", 1);
			}
		}
		
		Log.error("前PadGameVariable.cardIndex:"+PadGameVariable.cardIndex);
		PadGameVariable.cardIndex++;
		padGameData.SetChoukaInfo("ischouka", PadGameVariable.cardIndex);
		Log.error("后PadGameVariable.cardIndex:"+PadGameVariable.cardIndex);
		istrue = true;
	}

	/// <summary>
	/// Saves the novice progress string under the key "noviceDataStr", using the same save callback
	/// as the hero data.
	/// </summary>
	public void sendSaveLoacl()
	{
        JsonCommand pc = new JsonCommand("army.armyUserDataSave");
        pc.appendParam("userId", PadGameVariable.userId);
        pc.appendParam("keySet", "noviceDataStr");
        pc.appendParam("valueSet", padnovice.saveLocalNoviceData());
        GameAuxiliary.sendDataWait(pc, armyUserDataSave_BlackCall);
	}



	/// <summary>
	/// Reads the next card in order rather than choosing one at random; -1 signals that the list is
	/// used up.
	/// </summary>
	private int getRandomNum()
	{
		if(PadGameVariable.cardIndex >= PadGameVariable.cardList.Count)
		{
			return -1;
		}
		return PadGameVariable.cardList[PadGameVariable.cardIndex];
	}


	void SetCanvel(bool istrue1,bool istrue2)
	{
		Canvas1.SetActive(istrue1);
		Canvas2.SetActive(istrue2);
		
	}

	void OpenCanvas1()
	{
		SetCanvel(true, false);
	}

	void OpenCanvas2()
	{
		SetCanvel(false, true);
		// If back has not been pressed after 7 seconds, the view moves on without any button
		// input.
		DTime.ExecuteAfterSeconds(7,()=>{
			if(!istrue)
			{
				changeObj();
			}
		});
	}

}
