/*
 * Popup for the rune in a given slot. SetValue records the slot position and, for a non-null rune
 * entry, shows its name, level, icon and up to three property rows. The change button opens the
 * ChangeunloadPopupUI popup with the stored position and rune type and hides this one. Start sets
 * the button texts and finds that change popup in the scene, so Start must have run before the
 * change button is used.
 */
using UnityEngine;
using WW;

public class unloadPopupUICon : MonoBehaviour
{
    public UILabel nameandlevel_label;
    public UILabel unload_label;
    public UILabel change_label;
    public UILabel get_label;
    public UISprite uisprite;

    public propertyItemCon[] propertyItemConList;

    private ChangeunloadPopupUICon ChangeunloadPopupUIPre;

    private RuneEquipGameItemCon runeitemcon_1;
    private RuneEquipGameItemCon runeitemcon_2;
    private RuneEquipGameItemCon runeitemcon_3;

    private runeRole it;

    // Use this for initialization
    void Start()
    {
        Init();
        // Finds the inner ChangeunloadPopupUI child under an outer scene object with the same
        // name. GameObject.Find needs the outer object active at Start.
        ChangeunloadPopupUIPre = GameObject.Find("ChangeunloadPopupUI").transform.Find("ChangeunloadPopupUI").GetComponent<ChangeunloadPopupUICon>();
    }

    private void Init()
    {
        unload_label.text = GameTranslation.getTranslationStr( 800108);
        change_label.text = GameTranslation.getTranslationStr( 800109);
        get_label.text = GameTranslation.getTranslationStr( 800110);
    }

    private int position;

    private int runetype;
    /// <summary>
    /// A null entry updates only position. The labels, runetype and it keep the previous rune's
    /// values.
    /// </summary>
    public void SetValue(runeRole it, int Runeposition)
    {
        position = Runeposition;
        if (it != null)//该位置符文
        {
            this.it = it;
            Rune runes = it.Rune;
            runetype = (int)it.Rune.RuneEquips;
            nameandlevel_label.text = runes.Name + "    Lv." + runes.Level.ToString();

            int size = runes.RunePropArray.Count;

            UtilPic.setUISprite(runes.Pic, uisprite);
            int size1 = runes.RuneTypeArray.Count;
            if (size1 < 0)
            {
                Log.error("本地符文数据有问题");
                return;
            }
            // Rows follow the type count. With one type, row 0 gets the full call and rows 1 and 2
            // repeat type 0 through the shorter overload with false. With two types, rows 0 and 1
            // are full and row 2 repeats type 0. With three types, all rows are full. A count of 0
            // or above 3 leaves the rows unchanged.
            if (size1 == 1)
            {
                string a_0 = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[0]);
                int a_3 = (int)runes.RuneTypeArray[0];
                propertyItemConList[0].SetValue(a_0, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], true, a_3, false);
                propertyItemConList[1].SetValue(a_0, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], false);
                propertyItemConList[2].SetValue(a_0, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], false);
            }
            else if (size1 == 2)
            {
                string a_0 = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[0]);
                string a_1 = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[1]);

                int a_3 = (int)runes.RuneTypeArray[0];
                int a_4 = (int)runes.RuneTypeArray[1];
                propertyItemConList[0].SetValue(a_0, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], true, a_3, false);
                propertyItemConList[1].SetValue(a_1, runes.RunePropArray[1], (int)runes.RuneTypeArray[1], true, a_4, false);
                propertyItemConList[2].SetValue(a_0, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], false);

            }
            else if (size1 == 3)
            {
                string a_0 = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[0]);
                string a_1 = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[1]);
                string a_2 = RuneManager._instance.getRuneType((int)runes.RuneTypeArray[2]);

                int a_3 = (int)runes.RuneTypeArray[0];
                int a_4 = (int)runes.RuneTypeArray[1];
                int a_5 = (int)runes.RuneTypeArray[2];
                propertyItemConList[0].SetValue(a_0, runes.RunePropArray[0], (int)runes.RuneTypeArray[0], true, a_3, false);
                propertyItemConList[1].SetValue(a_1, runes.RunePropArray[1], (int)runes.RuneTypeArray[1], true, a_4, false);
                propertyItemConList[2].SetValue(a_2, runes.RunePropArray[2], (int)runes.RuneTypeArray[2], true, a_5, false);
            }
        }



    }


    void OnDisable()
    {
        // Disabling the component also deactivates its GameObject.
        this.gameObject.SetActive(false);
    }

    public void ButtonClick_unload()
    {

    }
    public void ButtonClick_change()
    {
        ChangeunloadPopupUIPre.gameObject.SetActive(true);
        // Activating first lets the change popup's Awake and OnEnable run before SetValue fills
        // it. runetype comes from the last non-null SetValue.
        ChangeunloadPopupUIPre.SetValue(position, runetype);
        this.gameObject.SetActive(false);
    }
    public void ButtonClick_get()
    {
    }
    public void ButtonClick_close()
    {

        this.gameObject.SetActive(false);
    }
}
