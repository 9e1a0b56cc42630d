/*
 * Draws one cell of the rune bag, showing either a runeRole entry that carries a count or a rune
 * known only from its Rune definition, with icon, count text, name with level, and up to three
 * property rows. A runeRole with a count of at least one gets the blue background and the colored
 * icon. A zero count or a definition-only Rune gets the gray background and icon. A runeRole can
 * play a two-second glow when SetValue is given isHave and a position that matches this cell's
 * name. Clicks are passed to the parent's OnRuneClick along with the cell's data.
 */
using System.Text;
using UnityEngine;
using WW;
public class runeBagItemUICon : MonoBehaviour
{
    public UISprite Sprites;
    public UILabel Sprite_nums;
    public UILabel Sprite_names;
    public GameObject textrue_Blue;
    public GameObject textrue_gray;
    public UISprite Sprites_gray;
    runeRole itRuneRole;
    Rune itrune;
    public propertyItemCon[] propertyItemConList;
    /// <summary>
    /// Set to true after a runeRole was shown and to false after a definition-only Rune.
    /// </summary>
    private bool isOpen;
    GameObject item;
    private void Awake()
    {
        // The glow prefab is created under the colored icon.
        item = Sprites.gameObject;
    }
    /// <summary>
    /// When both arguments are non-null, both branches run and the Rune branch comes second, so its
    /// gray visuals, texts and isOpen false win. Passing two nulls changes nothing.
    /// </summary>
    public void SetValue(Rune itrune, runeRole itRunerole, bool isHave = false,int Runeposition=0)
    {
        if (itRunerole != null)
        {
            isOpen = true;
            this.itRuneRole = itRunerole;
            UtilPic.setUISprite(itRunerole.Rune.Pic, Sprites);

            // A count below 1 replaces the count text with a fixed translated text and keeps the
            // cell gray.
            if (itRunerole.Num < 1)
            {
                Sprite_nums.text = GameTranslation.getTranslationStr(800132);
                CloseBgAndSprite();
            }
            else
            {
                OpenBgAndSprite();
                Sprite_nums.text = GameTranslation.getTranslationStr(800127) + itRunerole.Num.ToString();
                // The check short-circuits, so the name is only parsed when isHave is true, and
                // then it must be an integer. For example, Runeposition 5 makes the cell named "5"
                // glow.
                if (isHave == true && Runeposition == int.Parse(this.transform.name))
                {
                    GameObject guangEffect = GameAuxiliary.getPrefab("skill/SBguang", item);
                    guangEffect.transform.localPosition = Vector3.zero;
                    guangEffect.transform.localScale = Vector3.one;
                    Invoke("ClerUilizi", 2f);
                }
            }
      
            Sprite_names.text = itRunerole.Rune.Name + "Lv." + itRunerole.Rune.Level.ToString();
            Showpproperty(itRunerole.Rune);
        }
        if (itrune != null)
        {
            isOpen = false;
            this.itrune = itrune;
            CloseBgAndSprite();
            UtilPic.setUISprite(itrune.Pic, Sprites);
            Sprite_nums.text = GameTranslation.getTranslationStr(800132);
            Sprite_names.text = itrune.Name + "Lv." + itrune.Level.ToString();
            Showpproperty(itrune);
        }
    }
    /// <summary>
    /// Destroy takes effect at the end of the frame, so looping by index up to childCount removes
    /// every child.
    /// </summary>
    void ClerUilizi()
    {
        if (item != null)
        {
            int count = item.transform.childCount;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Destroy(item.transform.GetChild(i).gameObject);
                }
            }
        }
       
    }

    /// <summary>
    /// Rows are filled according to the number of properties, with each property getting its own
    /// row. Any rows left over repeat the first property, with false and 1 passed in place of true
    /// and its type value. For example, two types fill rows 0 and 1 with them, and row 2 repeats
    /// the first. A count of 0, or more than 3, leaves the rows as they were. propertyItemConList
    /// must have at least three entries.
    /// </summary>
    private void Showpproperty(Rune rune)
    {
        int runeacount = rune.RuneTypeArray.Count;
        if (runeacount < 0)
        {
            Log.error("本地符文数据有问题");
            return;
        }
        if (runeacount == 1)
        {
            string str1 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            int value0 = (int)rune.RuneTypeArray[0];
            propertyItemConList[0].SetValue(str1, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],true,value0,true);
            propertyItemConList[1].SetValue(str1, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],false,1,true);
            propertyItemConList[2].SetValue(str1, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],false,1,true);
            return;
        }
        if (runeacount == 2)
        {
            string str1 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            string str2 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[1]);
            int value0 = (int)rune.RuneTypeArray[0];
            int value1 = (int)rune.RuneTypeArray[1];
            propertyItemConList[0].SetValue(str1, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],true,value0,true);
            propertyItemConList[1].SetValue(str2, rune.RunePropArray[1], (int)rune.RuneTypeArray[1],true,value1,true);
            propertyItemConList[2].SetValue(str1, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],false,1,true);
            return;
        }
        if (runeacount == 3)
        {
            string str1 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[0]);
            string str2 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[1]);
            string str3 = RuneManager._instance.getRuneType((int)rune.RuneTypeArray[2]);
            int value0 = (int)rune.RuneTypeArray[0];
            int value1 = (int)rune.RuneTypeArray[1];
            int value2 = (int)rune.RuneTypeArray[2];
            propertyItemConList[0].SetValue(str1, rune.RunePropArray[0], (int)rune.RuneTypeArray[0],true,value0,true);
            propertyItemConList[1].SetValue(str2, rune.RunePropArray[1], (int)rune.RuneTypeArray[1],true,value1,true);
            propertyItemConList[2].SetValue(str3, rune.RunePropArray[2], (int)rune.RuneTypeArray[2],true,value2,true);
            return;
        }
    }

    /// <summary>
    /// The array order is [Rune, runeRole, isOpen], and the parent's OnRuneClick must expect this
    /// layout, which differs from the array sent by the equipment slots.
    /// </summary>
    public void ButtonClick()
    {
        object[] objectArray = { itrune, itRuneRole, isOpen };
        transform.parent.SendMessage("OnRuneClick", objectArray);
    }

    /// <summary>
    /// Each background is paired with its own icon, so the blue texture shows with the colored icon
    /// and the gray texture with the gray icon.
    /// </summary>
    void setBg(bool isShow1, bool isShow2)
    {
        NGUITools.SetActive(textrue_Blue, isShow1);
        NGUITools.SetActive(textrue_gray, isShow2);
        NGUITools.SetActive(Sprites.gameObject, isShow1);
        NGUITools.SetActive(Sprites_gray.gameObject, isShow2);
    }
    void OpenBgAndSprite()
    {
        setBg(true, false);
    }
    void CloseBgAndSprite()
    {
        setBg(false, true);
    }
 

}
