/*
 * Settings panel for item pickup switches and the music and sound-effect toggles. OnEnable
 * rebuilds CQGameVariable.equipst from the '|' and '#' separated string equipstr, sets the toggles
 * from it and attaches listeners. The listeners write changes back into equipst. OnDisable removes
 * the listeners, stores the re-serialised list back in equipstr and sends it with the
 * "item.setPickup" command. The music and effect states live in yinyue and yinxiao and are saved
 * to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;
using UnityEngine.UI;
using DG.Tweening;

public class pickup : MonoBehaviour {


    public Toggle pickEquipOpen;
    public List<Toggle> pickEquipToggleList;
    public List<Toggle> pcikRestsToggleList;
    public List<Toggle> recycleEquipList;
    public List<Toggle> soundList;

    private int yinyue;
    private int yinxiao;


    private void OnEnable()
    {
        // Add below needs an existing list; this only empties it so entries from the last enable
        // do not pile up.
        if (CQGameVariable.equipst != null)
        {
            CQGameVariable.equipst.Clear();
        }
        string[] strs = UtilTools.splitStrs(CQGameVariable.equipstr, '|', System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < strs.Length; i++)
        {
            int[] str2 = UtilTools.splitInts(strs[i],'#', System.StringSplitOptions.RemoveEmptyEntries);
            CQGameVariable.equipst.Add(str2);
        }
        // Listeners are added on every enable and removed again in OnDisable.
        if (pickEquipOpen != null) { pickEquipOpen.onValueChanged.AddListener(pickEquipOpenInit); }
        for (int i = 0; i < CQGameVariable.equipst.Count; i++)
        {
            int[] str3 = CQGameVariable.equipst[i];
            // Each entry is [group, index, state]. Only group 1 is handled: index 0 is the master
            // switch, and index n drives pickEquipToggleList[n-1]. For example, "1#3#1" turns the
            // third toggle on.
            if (str3[0] == 1)
            {
                if (str3[1] == 0)
                {
                    Log.log("str3[2]"+ str3[2]);
                    if (str3[2] == 0)
                    {
                        // pickEquipOpenInit writes equipst[0][2], so the master entry must be
                        // first in equipstr.
                        pickEquipOpenInit(false);
                        setPickEquipOpenToggle(false);
                    }
                    else
                    {
                        pickEquipOpenInit(true);
                        setPickEquipOpenToggle(true);
                    }

                }
                else
                {
                    strPickEquipToggle(str3[1]-1, str3[2]);
                    // str3 is declared inside the loop, so each lambda keeps its own entry. The
                    // toggle's GameObject name must parse as an int for onClick.
                    pickEquipToggleList[str3[1]-1].onValueChanged.AddListener(delegate (bool s) {onClick(s, pickEquipToggleList[str3[1]-1].gameObject.name, str3); });
                }
            }
        }
        // GetInt returns 0 for a missing key, so on the first run both sound toggles show off.
        yinyue = PlayerPrefs.GetInt("yinyue");
        yinxiao = PlayerPrefs.GetInt("yinxiao");
        setSoundSetting(0,yinyue);
        setSoundSetting(1, yinxiao);
    }


    void Start()
    {
        soundList[0].onValueChanged.AddListener(btn_1);
        soundList[1].onValueChanged.AddListener(btn_2);
    }

    /// <summary>
    /// The stored state flips whatever arg0 is; the toggle and yinyue stay in step because
    /// setSoundSetting set the toggle from the same value.
    /// </summary>
    void btn_1(bool arg0)
    {
        if (yinyue == 0)
        {
            BriraTroHelper.instance.PlayBG();
            yinyue = 1;
            GameInit.YinYueOpen = true;
            PlayerPrefs.SetInt("yinyue", yinyue);
        }
        else
        {
            yinyue = 0;
            GameInit.YinYueOpen = false;
            PlayerPrefs.SetInt("yinyue", yinyue);
            BriraTroHelper.instance.StopPlayBg();
        }
    }

    void btn_2(bool arg0)
    {
        if (yinxiao == 0)
        {
            BriraTroHelper.instance.OpenUISound();
            yinxiao = 1;
            GameInit.YinXiaoOpen = true;
            PlayerPrefs.SetInt("yinxiao", yinxiao);
        }
        else
        {
            BriraTroHelper.instance.StopUISound();
            yinxiao = 0;
            GameInit.YinXiaoOpen = false;
            PlayerPrefs.SetInt("yinxiao", yinxiao);
        }
    }


    public void pickEquipOpenInit(bool value)
    {
        BriraTroHelper.instance.PlaySound(1);
        if (value)
        {
            CQGameVariable.equipst[0][2] = 1;//开启
        }
        else
        {
            CQGameVariable.equipst[0][2] = 0;//关闭
        }
    }

    public void setPickEquipOpenToggle(bool isShow)
    {
        if (pickEquipOpen != null)
        {
            pickEquipOpen.isOn = isShow;
        }
    }

    public void onClick(bool value, string i, int[] lingshi)
    {
        BriraTroHelper.instance.PlaySound(1);
        // The toggle's name is the index; for example, a toggle named "2" writes equipst[3][2].
        int j = int.Parse(i);
        Log.log("iii==="+CQGameVariable.equipst[j][1]);
        if (value)
        {
            CQGameVariable.equipst[j + 1][2] = 1;//开启
        }
        else
        {
            CQGameVariable.equipst[j + 1][2] = 0;//关闭
        }
    }

    private void OnDisable()
    {
        // Per-item toggles lose all listeners so that the lambdas added in the next OnEnable do
        // not pile up on the old ones.
        if (pickEquipOpen != null) { pickEquipOpen.onValueChanged.RemoveListener(pickEquipOpenInit); }
        for (int i = 0; i < pickEquipToggleList.Count; i++)
        {
            if (pickEquipToggleList[i] != null) { pickEquipToggleList[i].onValueChanged.RemoveAllListeners(); }
        }
        sendEquipstr();
    }

    public void sendEquipstr()
    {
        // The list is serialised once to keep equipstr current for the next OnEnable, and again
        // for the command parameter.
        CQGameVariable.equipstr = CQGameSet.setPickUpStr(CQGameVariable.equipst);
        JsonCommand cmd = new JsonCommand("item.setPickup");
        Log.log("1111111111111111");
        cmd.appendParam("pickupStr", CQGameSet.setPickUpStr(CQGameVariable.equipst));
        GameAuxiliary.sendDataWait(cmd, setSendPcikStrBreak);
    }

    /// <summary>
    /// The command result is reduced to its success flag.
    /// </summary>
    public static bool setSendPcikStrBreak(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }

    /// <summary>
    /// isShow values other than 0 and 1 leave the toggle unchanged; the three setters below follow
    /// the same rule.
    /// </summary>
    public void strPickEquipToggle(int pickEquipCount, int isShow)
    {
        if (pickEquipToggleList[pickEquipCount] != null)
       {
            if (isShow == 0)
            {
                pickEquipToggleList[pickEquipCount].isOn = false;
            }else if (isShow == 1) {
                pickEquipToggleList[pickEquipCount].isOn = true;
            }
        }
    }

    public void setPcikRestsToggle(int pcikRestsCount, int isShow)
    {
        if (pcikRestsToggleList[pcikRestsCount] != null)
        {
            if (isShow == 0)
            {
                pcikRestsToggleList[pcikRestsCount].isOn = false;
            }
            else if (isShow == 1)
            {
                pcikRestsToggleList[pcikRestsCount].isOn = true;
            }
        }
    }

    public void setRecycleEquip(int recycleEquipCount, int isShow)
    {
        if (recycleEquipList[recycleEquipCount] != null)
        {
            if (isShow == 0)
            {
                recycleEquipList[recycleEquipCount].isOn = false;
            }
            else if (isShow == 1)
            {
                recycleEquipList[recycleEquipCount].isOn = true;
            }
        }
    }

    /// <summary>
    /// Index 0 is the music toggle and index 1 the sound-effect toggle, matching the listeners
    /// added in Start.
    /// </summary>
    public void setSoundSetting(int index, int isShow)
    {
        if (soundList[index] != null)
        {
            if (isShow == 0)
            {
                soundList[index].isOn = false;
            }
            else if (isShow == 1)
            {
                soundList[index].isOn = true;
            }
        }
    }



}
