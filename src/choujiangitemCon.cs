/*
 * Sets up one of three draw items, chosen by the GameObject's name, and handles their button
 * clicks. Start fills the button labels and, for the item named choujiangitem, the gold price.
 * ItemeEvent checks and spends gold, saves currency to the server and loads the HeroRecruit scene.
 * The third button also completes guide step 15 and hides the bubble on choukaViewCon.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;

public class choujiangitemCon : MonoBehaviour {
	public Button itbutton;
	public Button itbutton_2;
	public Button itbutton_3;

	public Image itimage;

	private string[] strlist = new string[]{"", "", ""};

	/// <summary>
	/// Set in Start only for the item named choujiangitem; stays 0 for the others.
	/// </summary>
	private int needgold;

	// Use this for initialization
	void Start () {

		Log.error("PadGameVariable.cardIndex:" + PadGameVariable.cardIndex);
	

		itbutton.onClick.AddListener(() => { ItemeEvent(itbutton.gameObject); });
		
		itbutton_2.onClick.AddListener(() => { ItemeEvent(itbutton_2.gameObject); });
		
		// ItemeEvent runs first, so step 15 is completed and saved whether or not the draw went
		// through.
		itbutton_3.onClick.AddListener(() => {
			ItemeEvent(itbutton_3.gameObject);
			
			if (padnovice.havaNoviceType(15) == 1 && padnovice.havaNoviceType(15) != 2) {
				padnovice.setCompleteNoviceData_2(15);
				sendSaveLoaclNov();
				
				choukaViewCon itchoukaViewCon = FindObjectOfType<choukaViewCon>();
				if (itchoukaViewCon != null) {
					itchoukaViewCon.closeNovice();
				}
			}
			
		});


		if (gameObject.name == "choujiangitem") {
			itbutton.gameObject.SetActive(false);
			itbutton_2.gameObject.SetActive(false);

			string itstr = "";

			// Card indexes 0 and 1 cost 100 gold; any other index costs 100000.
			if (PadGameVariable.cardIndex == 0) {
				itstr += "100";
				needgold = 100;
			} else if (PadGameVariable.cardIndex == 1) {
				itstr += "100";
				needgold = 100;
			} else {
				itstr += "100000";
				needgold = 100000;
			}
			itstr += " ";
			itstr += GameMoreLanguage.getTranslationStrId(41);

			itbutton_3.transform.GetChild(0).GetComponent<Text>().text = itstr;

			return;
		}
		
		if (gameObject.name == "choujiangitem (1)") {
			itbutton.transform.GetChild(0).GetComponent<Text>().text = GameMoreLanguage.getTranslationStrId(42);
			itbutton_3.transform.GetChild(0).GetComponent<Text>().text = GameMoreLanguage.getTranslationStrId(43);

			
			// Counters built from a red 0 and a white /1 or /10.
			string strall_1 = GameColor.getQualityColorsUGUIStringLable(colorType.Red, "0") +
			                  GameColor.getQualityColorsUGUIStringLable(colorType.White, "/1"); 
			
			string strall_2 = GameColor.getQualityColorsUGUIStringLable(colorType.Red, "0") +
			                  GameColor.getQualityColorsUGUIStringLable(colorType.White, "/10");
			
			
			itbutton.transform.GetChild(1).GetComponent<Text>().text = strall_1;
			itbutton_3.transform.GetChild(1).GetComponent<Text>().text = strall_2;
			
			return;
		}
		
		if (gameObject.name == "choujiangitem (2)") {
			itbutton_3.transform.GetChild(0).GetComponent<Text>().text = GameMoreLanguage.getTranslationStrId(44);
			string strall = GameColor.getQualityColorsUGUIStringLable(colorType.Red, "0") +
			                GameColor.getQualityColorsUGUIStringLable(colorType.White, "/1");
			

			itbutton_3.transform.GetChild(1).GetComponent<Text>().text = strall;
			return;
		}
		
	}

	private void ItemeEvent(GameObject go) {
		Log.error("go.name" + go.name);
		SoundManager.Instance.PlayAudioEffect(1);
		
		if (gameObject.name == "choujiangitem") {
			// Zero means Start set no price, so nothing is spent.
			if (needgold == 0) {
				Log.error("数据错误");
				return;
			}
			
			if (PadGameVariable.gold < needgold) {
				UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(45), true);
				return;
			}
			
			
			// Gold is deducted locally before the save is sent, and the scene load follows in the
			// same call without reading the reply.
			PadGameVariable.gold -= needgold;
			
			
			//发送保存购买结果
			JsonCommand command_1 = new JsonCommand("army.armyUserDataSave");
			command_1.appendParam("userId", PadGameVariable.userId);
			command_1.appendParam("keySet", "currency");
			command_1.appendParam("valueSet", padGameData.saveCurrency());
			GameAuxiliary.sendDataWait(command_1, armyUserDataSave_BlackCall_cur_2);
					
			Log.error("chouka:" + PadGameVariable.cardIndex);
			BriraTroHelper.instance.SceneLoading("HeroRecruit", 1);
			return;
		}


		// The other two items only show tip 45 and spend nothing.
		if (gameObject.name == "choujiangitem (1)") {
			UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(45), true);
			return;
		}
		
		
		if (gameObject.name == "choujiangitem (2)") {
			UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(45), true);

			return;
		}
		
	}
	
	
	public bool armyUserDataSave_BlackCall_cur_2(ReceiveData data) {
		if (data.isSuccess()) {
			Log.log("GetRemainTime_BlackCall");
		}
		
		return data.isSuccess();
	}


	/// <summary>
	/// Same guide save as chooseView's: the full guide state under key noviceDataStr.
	/// </summary>
	public void sendSaveLoaclNov() {
		JsonCommand command = new JsonCommand("army.armyUserDataSave");
		command.appendParam("userId", PadGameVariable.userId);
		command.appendParam("keySet", "noviceDataStr");
		command.appendParam("valueSet", padnovice.saveLocalNoviceData());
		GameAuxiliary.sendDataWait(command, armyUserDataSave_NovBlackCall);
	}
	
	
	public bool armyUserDataSave_NovBlackCall(ReceiveData data) {
		if (data.isSuccess()) {
			Log.log("GetRemainTime_BlackCall");
		}
		
		return data.isSuccess();
	}

}
