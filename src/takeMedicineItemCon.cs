/*
 * Drives one row of the auto-potion settings. init reads a slot's string array [slot id, enabled
 * flag, item id, interval] and shows the enabled state, a threshold line chosen by slot, the
 * potion name and the interval. The toggle writes column 1 of
 * CQGameVariable.autoYaoList[myDrugId], and the interval field writes column 3. The drug button
 * opens the picker, whose row buttons write column 2.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
public class takeMedicineItemCon : MonoBehaviour {

    public Toggle openToggle;
    public Text hpLimitText;
    public Button drugButton;
    public Text drugButtonText;
    public GameObject timeGame;
    public InputField timeInputField;

    private int myDrugId;

    public void Awake(){
        if(openToggle!=null){openToggle.onValueChanged.AddListener(openToggleInit);}
        if(timeInputField!=null){timeInputField.onEndEdit.AddListener(timeInputFieldEnd);}
        if(drugButton!=null){drugButton.onClick.AddListener(drugButtonInit);}
    }

    /// <summary>
    /// str needs at least four entries, and all of them must parse, or int.Parse and float.Parse
    /// throw.
    /// </summary>
    public void init(string[] str){
        int itemId = int.Parse(str[0]);
        int count = int.Parse(str[1]);
        int itemId1 = int.Parse(str[2]);
        float time = float.Parse(str[3]);
        // myDrugId is set before setOpenToggle because changing isOn raises openToggleInit, which
        // indexes autoYaoList by myDrugId.
        myDrugId = itemId;
        setOpenToggle(count);
        // Slots 0 to 2 show HP thresholds 80%, 50% and 30%, slot 3 shows MP at 50%, and slot 4
        // shows HP at 10% with no interval field. Any other id leaves the text unchanged.
        if (itemId == 0)//自动道具 药id
        {
            timeGame.SetActive(true);
            hpLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "当") + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "HP") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "低于") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "80%") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "时自动使用");
        }
        else if (itemId == 1)//自动道具 药id
        {
            timeGame.SetActive(true);
            hpLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "当") + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "HP") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "低于") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "50%") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "时自动使用");
        }
        else if (itemId == 2)//自动道具 药id
        {
            timeGame.SetActive(true);
            hpLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "当") + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "HP") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "低于") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "30%") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "时自动使用");
        }
        else if (itemId == 3)//自动道具 药id
        {
            timeGame.SetActive(true);
            hpLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "当") + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "MP") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "低于") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "50%") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "时自动使用");
        }
        else if (itemId == 4)//自动道具 药id
        {
            timeGame.SetActive(false);
            hpLimitText.text = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "当") + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "HP") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "低于") + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "10%") + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "时自动小退");
        }

        cq_info_stditems yao_cq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itemId1);
        // Only StdMode 20 items count as potions; a missing or different item shows the
        // placeholder label.
        if (yao_cq_info_stditems != null && yao_cq_info_stditems.StdMode == 20)
        {
            drugButtonText.text = yao_cq_info_stditems.Name;
        }
        else
        {
            drugButtonText.text = "选择恢复药";
        }

        timeInputField.text = time.ToString();
        timeInputField.textComponent.color = GameColor.getColor(colorType.Green);


    }

    public void setOpenToggle(int count){
        // Only 1 turns the toggle on; every other value turns it off.
        if(count == 1){openToggle.isOn = true;}
        else{ openToggle.isOn = false;}
    }

    public void drugButtonInit(){
        BriraTroHelper.instance.PlaySound(1);
        Log.log("选择药品" + myDrugId);
        AutoYao closeAotuYao = MonoBehaviour.FindObjectOfType<AutoYao>();
        if (closeAotuYao != null)
        {
            // The picker is opened through AutoYao, then filled by daojuxuanze.init for this slot,
            // which chooses HP or MP potions.
            closeAotuYao.openSelectBool(true);
        }
        daojuxuanze parent = MonoBehaviour.FindObjectOfType<daojuxuanze>();
       if (parent != null)
       {
            parent.init(myDrugId);
       }
    }

    public void openToggleInit(bool value){
        BriraTroHelper.instance.PlaySound(1);
        if(value){
            // Column 1 is stored as the string "1" or "0".
            CQGameVariable.autoYaoList[myDrugId][1] = 1.ToString();
        }else{
            CQGameVariable.autoYaoList[myDrugId][1] = 0.ToString();//关闭
        }

    }


    public void timeInputFieldEnd(string s)
    {
        BriraTroHelper.instance.PlaySound(1);
        Log.log("输入结束" + s);
        // Non-numeric input shows the stored interval again and stores nothing.
        float timeFloat;
        if (!float.TryParse(s, out timeFloat))
        {
            timeInputField.text = CQGameVariable.autoYaoList[myDrugId][3];
            return;
        }
        // The value is clamped into range: 150 becomes 99.9, 0.05 becomes 0.5, and 0.1 itself is
        // kept.
        if (timeFloat > 99.9)
        {
            timeFloat = 99.9f;
        }
        else if (timeFloat < 0.1)
        {
            timeFloat = 0.5f;
        }

        timeInputField.text = timeFloat.ToString();
        timeInputField.textComponent.color = GameColor.getColor(colorType.Green);

        // Column 3 holds the interval as a string, the same slot the failed-parse branch reads
        // back.
        CQGameVariable.autoYaoList[myDrugId][3] = timeFloat.ToString();
    }

}
