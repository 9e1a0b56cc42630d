/*
 * Fills a skill tooltip: heroType is used as the card id and id as the skill id. It shows the
 * hero's name, arms icon and portrait, the skill name with its icon placed right after the text,
 * the energy cost, and the bead's energy gain.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;


public class tickskillinstructions : MonoBehaviour
{
    public Text soldName; //hero名字
    public Text soldiersTypeText; //士兵类别
    public Image soldiersTypeImage;  //士兵类别

    public Text itHeroHeadText;
    public Image itHeroHead; //英雄头像

    public Text skillName; //技能名称
    public Image skillIcon; //技能icon


    public Text instructions; //技能説明
    public Text lnText; //技能需要珠子数量

    public TextGenerator tg;

    public void init(int heroType, int id)
    {
        Log.log("heroType----------" + heroType);
        // heroType is used as the card id here and for the stats lookup below; id is only used as
        // the skill id.
        DBInfocardnew itInfocardnew = DBInfocardnew.Get(heroType);
        soldName.text = itInfocardnew.name;

        DBPadbead itPadbead = DBPadbead.Get(30000 + itInfocardnew.arms);
        soldiersTypeImage.sprite = UtilPic.setUGUISprite("UI/zdui/" + itPadbead.typeicon);

        itHeroHead.sprite = UtilPic.setUGUISprite("UI/head/" + itInfocardnew.pic);

        DBInfoskill itDBInfoskill = DBInfoskill.Get(id);
        skillName.text = itDBInfoskill.name + ":"; //技能名称

        //设置冒号位置

        DBInfocardatt itDBInfocardatt = padGameSet.hero_att(heroType, 1);

        Font myfont = skillName.font;
        string itstr = itDBInfoskill.name + ":";
        // Glyphs must be requested at size 36 before GetCharacterInfo can report their advance
        // widths.
        myfont.RequestCharactersInTexture(itstr, 36, FontStyle.Normal);
        CharacterInfo characterInfo;


        float characterWidth = 0.0f;
        // The name's pixel width is the sum of each character's advance at size 36, including the
        // trailing colon.
        for (int i = 0; i < itstr.Length; i++)
        {
            myfont.GetCharacterInfo(itstr[i], out characterInfo, 36);
            characterWidth += characterInfo.advance;
        }

        skillIcon.sprite = UtilPic.setUGUISprite("UI/zdui/" + itDBInfoskill.skillPic);
        // The icon sits at the name's x plus the measured width minus 70, on the same y. For
        // example, a name at x 100 that is 180 wide puts the icon at x 210.
        skillIcon.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(skillName.gameObject.GetComponent<RectTransform>().anchoredPosition.x + characterWidth - 70
            , skillName.gameObject.GetComponent<RectTransform>().anchoredPosition.y, 0);


        int skillId = UtilTools.splitInts(itInfocardnew.skill, '|')[1];

        // The label shows the skill's energy cost, then translated string 17 with the bead's
        // energy value.
        lnText.text = ("能量:" + itDBInfoskill.energy + "(" + GameMoreLanguage.getTranslationStrId(17) + itPadbead.energy + ")");
        instructions.text = (itDBInfoskill.desc);
    }
}
