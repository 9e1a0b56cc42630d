/*
 * Drives one row of the rune picker: the icon, a count label and up to three property lines for
 * one bag rune. SetValue stores the rune and the slot position. ButtonClick sends the rune and the
 * position minus one to OnRuneClick on the object three levels up, then lowers the shown count by
 * one through ChangCount. Clear and ChangCount hide the row once no copies are left to show.
 */
using UnityEngine;
using WW;

public class changeBagItemUICon : MonoBehaviour {
    public UISprite Sprites;
    public UILabel Sprite_nums;
    public UILabel Sprite_names;
    private runeRole it;
    private int position;
    private GameObject ChangeunloadPopupUIConPre;

    public propertyItemCon[] propertyItemConList;//属性信息
    private int runeType=1;

    void Start () {
        ChangeunloadPopupUIConPre = this.transform.parent.parent.gameObject;
    }

    /// <summary>
    /// A count of 0 shows nothing; ChangCount also passes 0 when one copy remains, so a single copy
    /// shows no number.
    /// </summary>
    private void SetSprite_numsValue(int num) {
        if (num == 0) {
            Sprite_nums.text = "";
        } else {
            Sprite_nums.text = GameTranslation.getTranslationStr(800127)+" " +num.ToString();
        }
    }

    public void SetValue (runeRole it,int poisitions) {

        if (it != null) {
            this.it = it;
            this.position = poisitions;
            UtilPic.setUISprite(it.Rune.Pic, Sprites);
            // Num below 1 blanks and hides the row, but the name and property lines are still
            // written after that.
            if (it.Num < 1) {
                SetSprite_numsValue(0);
                this.Clear();
                this.gameObject.SetActive(false); 
            } else {
                SetSprite_numsValue(it.Num);
            }
            Sprite_names.text = it.Rune.Name+"Lv."+it.Rune.Level.ToString();

            Rune runes = it.Rune;
            // Unused lines get istrue false and are blanked; shown lines pass ischange true, so
            // each appears as one coloured text in label_name.
            int propNum = runes.RuneTypeArray.Count;
            if (propNum < 0) {
                Log.error("本地符文数据有问题");
                return;
            } else if (propNum == 1) {
                string label = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[0]);
                int runeid = (int)runes.RuneTypeArray[0];
                propertyItemConList[0].SetValue(label, runes.RunePropArray[0],(int)runes.RuneTypeArray[0], true, runeid,true);
                propertyItemConList[1].SetValue(label, runes.RunePropArray[0], (int)runes.RuneTypeArray[0],false,1, true);
                propertyItemConList[2].SetValue(label, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], false, 1, true);
                return;
            } else if (propNum == 2)//2条属性
                {
                string label = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[0]);
                string label_se = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[1]);
                int runeid = (int)runes.RuneTypeArray[0];
                int runeid_2 = (int)runes.RuneTypeArray[1];
                propertyItemConList[0].SetValue(label, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], true, runeid, true);
                propertyItemConList[1].SetValue(label_se, runes.RunePropArray[1], (int)runes.RuneTypeArray[1], true, runeid_2, true);
                propertyItemConList[2].SetValue(label, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], false,1, true);
                return;

            } else if (propNum == 3) {
                string label = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[0]);
                string label_se = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[1]);
                string label_th = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[2]);
                int runeid = (int)runes.RuneTypeArray[0];
                int runeid_2 = (int)runes.RuneTypeArray[1];
                int runeid_3 = (int)runes.RuneTypeArray[2];
                propertyItemConList[0].SetValue(label, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], true, runeid, true);
                propertyItemConList[1].SetValue(label_se, runes.RunePropArray[1], (int)runes.RuneTypeArray[1], true , runeid_2, true);
                propertyItemConList[2].SetValue(label_th, runes.RunePropArray[2], (int)runes.RuneTypeArray[2], true, runeid_3, true);
                return;
            }
        }
        
    }

    public void Clear () {
        this.it = null;
        SetSprite_numsValue(0);
        Sprite_names.text = "";
    }

    /// <summary>
    /// Works from it.Num minus num without changing it.Num: Num 3 with num 1 shows 2, Num 2 shows
    /// nothing, and Num 1 clears and hides the row.
    /// </summary>
    public void ChangCount (int num) {
        if(it.Num-num <= 0) {
            Clear();
            this.gameObject.SetActive(false);
        } else if (it.Num - num == 1) {
            SetSprite_numsValue(0);
        } else {
            SetSprite_numsValue(it.Num - num);
        }
    }

    public void ButtonClick () {
        runeType = (int) it.Rune.RuneEquips;
        if (it.Num >= 1) {
            object[] objectArray = new object[2];
            objectArray[0] = it;
            // The position goes out one lower than stored, and the receiver writes it straight
            // into the slot store.
            objectArray[1] = position-1;
            // SendMessage targets the great-grandparent; the receiver needs an
            // OnRuneClick(object[]) that reads the rune first and the position second.
            this.transform.parent.parent.parent.SendMessage("OnRuneClick", objectArray);
            ChangCount(1);
        } else {
            this.gameObject.SetActive(false);
        }
    }

    void OnDisable () {
        this.gameObject.SetActive(false);
    }
}
