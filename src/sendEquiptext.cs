/*
 * Tracks item links placed in a chat input. AddEquip puts "[name]" in front of the text and
 * records the name and id in the next slot of two 400-entry arrays. When editing ends, SendEndEdit
 * counts each name's occurrences and appends, per distinct name, up to that many matching slot
 * indices to indexList. judgeNum only logs whether fewer than five indices are held.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class sendEquiptext : MonoBehaviour
{
    public Text showText;
    public InputField inputChat;
    private int index = 0;
    private string sendText;
    private Dictionary<string, int> chuShiTextEquip = new Dictionary<string, int>();
    /// <summary>
    /// Keyed by slot; entries are never removed, so each slot's count is fixed at its first match.
    /// </summary>
    private Dictionary<int, WW.sendEquip> chuShiTextEquip2 = new Dictionary<int, WW.sendEquip>();
    private Dictionary<int, Dictionary<string, int>> sendDic = new Dictionary<int, Dictionary<string, int>>();
    private StringBuilder addBuider = new StringBuilder();
    private string[] chushiText = new string[400];
    private int[] chushiId = new int[400];
    private StringBuilder sendStrChatCom = new StringBuilder();
    /// <summary>
    /// Names already expanded into indexList; each name is handled once for the component's life.
    /// </summary>
    private List<string> sendList = new List<string>();
    private List<int> indexList = new List<int>();
    private int xuanZhong = 0;
    private int quIndex = 0;

    // Start is called before the first frame update
    public void Start()
    {
        inputChat.onEndEdit.AddListener(delegate { judgeNum(); });
    }

    private void judgeNum()
    {
        this.SendEndEdit();
 
        if (indexList.Count < 5)
        {
            Debug.Log("可以输入");
        }
        else
        {
            Debug.Log("不可以输入");
        }
    }

    public void AddEquip(string equipName, int id)
    {
        // Each link is written to the builder after clearing it. The field is then set to
        // the new link plus the previous text.
        addBuider.Clear();
        addBuider.Append("[" + equipName + "]");
        // The arrays hold 400 links; a 401st call throws IndexOutOfRangeException.
        chushiText[index] = equipName;
        chushiId[index] = id;
        index++;
        if (inputChat.text.Equals(""))
        {
            inputChat.text = addBuider.ToString();
        }
        else
        {
            string newText = inputChat.text;
            // The new link goes in front of the existing text.
            addBuider.Append(newText);
            inputChat.text = addBuider.ToString();
        }
    }

    public void SendEndEdit()
    {
        sendText = inputChat.text;

        for (int i = 0; i < index; i++)
        {
            if (sendText.Contains(chushiText[i]))
            {
                int strLen = sendText.Length;
                int strLen1 = sendText.Replace(chushiText[i], "").Length;
                // Occurrences are the removed length divided by the name's length. For
                // "[Sword]hi[Sword]" and "Sword": 16 minus 6 is 10, and 10 / 5 = 2.
                int strLen3 = (strLen - strLen1) / chushiText[i].Length;
                Debug.Log(strLen3);
                if (strLen3 > 0 && !chuShiTextEquip2.ContainsKey(i))
                {
                    WW.sendEquip newSendEquip = new WW.sendEquip();
                    newSendEquip.index = i;
                    newSendEquip.cishu = strLen3;
                    newSendEquip.con = chushiText[i];
                    newSendEquip.id = chushiId[i];
                    chuShiTextEquip2.Add(i, newSendEquip);
                }
            }
        }

        foreach (WW.sendEquip newSendEquip1 in this.chuShiTextEquip2.Values)
        {
            if (!sendList.Contains(newSendEquip1.con))
            {
                sendList.Add(newSendEquip1.con);
                quIndex = 0;
                // The first cishu slots holding this name are taken in order. A name added three
                // times but found twice gives its first two slots.
                for (int i = 0; i < index; i++)
                {
                    if (chushiText[i].Equals(newSendEquip1.con)&&quIndex<newSendEquip1.cishu)
                    {
                        quIndex++;
                        indexList.Add(i);
                    }
                }

            }
        }

    }

}
