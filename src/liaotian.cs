/*
 * Builds chat messages that can carry equipment links. Each AddEquip appends "[name]" to the input
 * and records the name and id at slot index of two parallel 400-slot arrays. On send, SendEndEdit
 * counts how often each recorded name still appears and generateLink rewrites each bracketed tag
 * as "[-id#name]". creLiaotian then sends the result over role.roleChat, and emptyData resets all
 * tracking. These steps must run in this order, because each one reads state the previous step
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class liaotian : MonoBehaviour
{
	/// <summary>
	/// Keyed by array slot. SendEndEdit fills it, and its entries decide which slots receive links.
	/// </summary>
	private Dictionary<int, sendEquip> chuShiTextEquip2 = new Dictionary<int, sendEquip>();

	private StringBuilder addBuider = new StringBuilder();

	private string sendText;

	/// <summary>
	/// A name and an id at the same slot belong together. index is the next free slot, and
	/// emptyData blanks all 400.
	/// </summary>
	private string[] chushiText = new string[400];

	private int[] chushiId = new int[400];

	private List<string> sendList = new List<string>();

	private List<int> indexList = new List<int>();

	private int index;

	private int quIndex;

	public Text showText;

	public GameObject liaotianAlItem;

	public List<GameObject> liaotianAllList;

	public Button creButton;

	public InputField inputChat;

	public Text textConter;

	public string sendstr;

	public Button zhuang_1;

	public Button zhuang_2;

	public Button zhuang_3;

	public List<int> zhuangbeiList;

	public int chatTypeCount;

	private StringBuilder canshuStr = new StringBuilder();

	private void Start()
	{
		creButton.onClick.AddListener(creButtonInit);
		zhuang_1.onClick.AddListener(zhuang_111);
		zhuang_2.onClick.AddListener(zhuang_222);
		zhuang_3.onClick.AddListener(zhuang_333);
		zhuangbeiList = new List<int>();
		index = 0;
		inputChat.onEndEdit.AddListener(delegate
		{
			Log.log("输入完成");
			Log.log(inputChat.caretPosition);
		});
	}

	public void zhuang_111()
	{
		zhuangbeiList.Add(1);
		AddEquip("木件", 3000001);
	}

	public bool aaa(ReceiveData data)
	{
		data.isSuccess();
		return data.isSuccess();
	}

	public void zhuang_222()
	{
		zhuangbeiList.Add(2);
		AddEquip("刀", 102);
	}

	public void zhuang_333()
	{
		zhuangbeiList.Add(2);
		AddEquip("护甲", 103);
	}

	public void addhzuangbei(string zhuangbei, int zhuangbeiId)
	{
		// The limit counts tags still present in the text, not AddEquip calls, so erasing a tag
		// frees room. For example, three tags added and one deleted gives a count of 2.
		if (sendItemCount() < 4)
		{
			AddEquip(zhuangbei, zhuangbeiId);
		}
		else
		{
			UGUIUtilTips.showTips("最多只能添加4个装备");
		}
	}

	public void creButtonInit()
	{
		// SendEndEdit fills indexList from the current text, then generateLink rewrites and sends
		// the message. emptyData comes last because it clears the input and every slot for the
		// next message.
		SendEndEdit();
		Log.log("要发送的文字" + inputChat.text);
		generateLink();
		emptyData();
	}

	public void creLiaotian(string content)
	{
		// Empty text is not sent.
		if (content != "")
		{
			sendRoleChat(content);
		}
	}

	public void sendRoleChat(string content)
	{
		// When chatTypeCount is 5, the message is also stored in the local dialogue list for the
		// chosen id and shown on privateChatScreenCon, and the request carries that id as
		// targetId. Other channel values send targetId 0.
		if (chatTypeCount == 5)
		{
			roleChatRceData roleChatRceData = new roleChatRceData();
			roleChatRceData.Channel = chatTypeCount;
			roleChatRceData.RoleId = CQGameVariable._cqRoleBase.id;
			roleChatRceData.GuildPosition = 1;
			roleChatRceData.Contend = content;
			roleChatRceData.Attach = "";
			roleChatRceData.RoleName = CQGameVariable._cqRoleBase.roleName;
			roleChatRceData.Job = CQGameVariable._cqRoleBase.job;
			privateChatScreenCon privateChatScreenCon2 = UnityEngine.Object.FindObjectOfType<privateChatScreenCon>();
			int chooseId = privateChatScreenCon2.chooseId;
			if (chooseId.ToString() != "" || chooseId != 0)
			{
				List<roleChatRceData> privateDialogueList = UtilJsonCommandData.getPrivateDialogueList(chooseId);
				// If this id has no list yet, a new list is created with this message as its first
				// entry.
				if (privateDialogueList != null)
				{
					UtilJsonCommandData.getPrivateDialogueList(chooseId).Add(roleChatRceData);
					Log.log("添加到聊天记录中");
				}
				else
				{
					List<roleChatRceData> list = new List<roleChatRceData>();
					list.Add(roleChatRceData);
					UtilJsonCommandData.addprivateDialogueList(chooseId, list);
					Log.log("添加到聊天记录中");
				}
				JsonCommand jsonCommand = new JsonCommand("role.roleChat");
				jsonCommand.appendParam("channel", chatTypeCount);
				jsonCommand.appendParam("targetId", chooseId);
				jsonCommand.appendParam("contend", content);
				jsonCommand.appendParam("attach", "");
				GameAuxiliary.sendDataWait(jsonCommand, roleChatBrake);
			}
			privateChatScreenCon privateChatScreenCon3 = UnityEngine.Object.FindObjectOfType<privateChatScreenCon>();
			if (privateChatScreenCon3 != null)
			{
				privateChatScreenCon3.setSendOreth(roleChatRceData);
			}
		}
		else
		{
			JsonCommand jsonCommand2 = new JsonCommand("role.roleChat");
			jsonCommand2.appendParam("channel", chatTypeCount);
			jsonCommand2.appendParam("targetId", 0);
			jsonCommand2.appendParam("contend", content);
			jsonCommand2.appendParam("attach", "");
			GameAuxiliary.sendDataWait(jsonCommand2, roleChatBrake);
		}
	}

	public bool roleChatBrake(ReceiveData data)
	{
		data.isSuccess();
		return data.isSuccess();
	}

	public void AddEquip(string equipName, int id)
	{
		addBuider.Append("[" + equipName + "]");
		string text = "[" + equipName + "]";
		chushiText[index] = equipName;
		chushiId[index] = id;
		Log.log("1111" + chushiText[index]);
		index++;
		if (inputChat.text.Equals(""))
		{
			inputChat.text = inputChat.text + text;
		}
		else
		{
			inputChat.text = inputChat.text + text;
		}
	}

	/// <summary>
	/// Sums occurrences of each distinct recorded name found in the text. Example: name of
	/// length 2 appearing three times removes 6 chars, and 6 / 2 = 3.
	/// </summary>
	public int sendItemCount()
	{
		sendText = inputChat.text;
		int total = 0;
		for (int i = 0; i < index; i++)
		{
			// The IndexOf check skips a name already seen at an earlier slot, so two slots holding
			// the same name count its occurrences only once.
			if (sendText.Contains(chushiText[i]) && Array.IndexOf(chushiText, chushiText[i], 0, i) < 0)
			{
				total += (sendText.Length - sendText.Replace(chushiText[i], "").Length) / chushiText[i].Length;
			}
		}
		return total;
	}

	public void SendEndEdit()
	{
		Log.log("inputChat" + inputChat.text);
		sendText = inputChat.text;
		Log.log("sendText" + sendText);
		for (int i = 0; i < index; i++)
		{
			Log.log("1111" + chushiText[index]);
			if (sendText.Contains(chushiText[i]))
			{
				// Occurrences are found by removing the name and dividing the characters lost by
				// its length. For example, a 1-char name appearing twice in a 9-char text leaves 7
				// chars, and (9 - 7) / 1 = 2.
				int value = (sendText.Length - sendText.Replace(chushiText[i], "").Length) / chushiText[i].Length;
				Debug.Log(value);
				// Every slot whose name still occurs gets an entry, including slots that repeat a
				// name. The loop below handles each name once through sendList.
				if (value > 0 && !chuShiTextEquip2.ContainsKey(i))
				{
					sendEquip value2 = new sendEquip
					{
						index = i,
						cishu = value,
						con = chushiText[i],
						id = chushiId[i]
					};
					chuShiTextEquip2.Add(i, value2);
				}
			}
		}
		foreach (sendEquip value3 in chuShiTextEquip2.Values)
		{
			if (!sendList.Contains(value3.con))
			{
				sendList.Add(value3.con);
				quIndex = 0;
				// Takes the first cishu slots holding this name, in slot order. For example, a
				// name added three times but left twice in the text links only the ids of its
				// first two slots.
				for (int j = 0; j < index; j++)
				{
					if (chushiText[j].Equals(value3.con) && quIndex < value3.cishu)
					{
						quIndex++;
						indexList.Add(j);
						Log.log("要发送的id" + value3.id);
					}
				}
			}
		}
	}

	public void generateLink()
	{
		for (int i = 0; i < indexList.Count; i++)
		{
			int equipIndex = indexList[i];
			string text = sendText.ToString();
			string text2 = "[" + chushiText[equipIndex] + "]";
			int num = chushiId[equipIndex];
			Log.log("要发送的id" + num);
			// Each pass replaces only the first "[name]" still present, so repeated tags are
			// linked left to right, one per listed slot. A replaced tag no longer matches
			// "[name]", and a tag missing from the text is skipped. For example, "hi [刀]" with id
			// 102 becomes "hi [-102#刀]".
			int num2 = text.IndexOf(text2);
			if (num2 < 0)
			{
				continue;
			}
			Log.log(text.Substring(0, num2) + "[-" + num + "#" + chushiText[equipIndex] + "]" + text.Substring(num2 + text2.Length));
			sendText = text.Substring(0, num2) + "[-" + num + "#" + chushiText[equipIndex] + "]" + text.Substring(num2 + text2.Length);
		}
		creLiaotian(sendText);
	}

	public void emptyData()
	{
		// Resets everything AddEquip and SendEndEdit filled, so tags from a sent message are not
		// linked again in the next one.
		addBuider.Remove(0, addBuider.Length);
		inputChat.text = "";
		index = 0;
		sendText = "";
		quIndex = 0;
		if (indexList != null)
		{
			indexList.Clear();
		}
		if (chuShiTextEquip2 != null)
		{
			chuShiTextEquip2.Clear();
		}
		if (chushiText != null)
		{
			for (int i = 0; i < chushiText.Length; i++)
			{
				chushiText[i] = "";
			}
		}
		if (chushiId != null)
		{
			for (int j = 0; j < chushiId.Length; j++)
			{
				chushiId[j] = 0;
			}
		}
		if (sendList != null)
		{
			sendList.Clear();
		}
		if (indexList != null)
		{
			indexList.Clear();
		}
	}

	/// <summary>
	/// tyepCount频道区分
	/// </summary>
	/// <param name="typeCount"></param>
	public void setChatTypeCount(int typeCount)
	{
		chatTypeCount = typeCount;
		// The input's character limit comes from the cq_info_channel row whose id equals the
		// channel number.
		cq_info_channel tableByID = GameData.getInstance.getTableByID<cq_info_channel>(TABLE_NAME.cq_info_channel, typeCount);
		inputChat.characterLimit = tableByID.WordCount;
	}
}
