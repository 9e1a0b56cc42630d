/*
 * Fills a unit info panel from the card tables. The name and arms-type icon are always set. When
 * heroType is 2 it shows a soldier layout with HP, attack and an energy count. Any other value
 * shows a hero layout with a portrait, attack, the skill's energy cost and the energy gained per
 * clear.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;


public class skillinstructions : MonoBehaviour
{
    public Text soldName; //hero名字
    public Image soldiersTypeImage;  //士兵类别

    public GameObject itSoldGame;
    public Text itSoldHpText;
    public Text itSoldATTText;
    public Text itSoldturnText;

    public GameObject itHeroGame;
    public Image itHeroHead; //英雄头像
    public Text itHeroATTText;
    public Text itHeroturnText;

    public void init(int heroType, int id)
    {
        DBInfocardnew itInfocardnew = DBInfocardnew.Get(id);
        soldName.text = itInfocardnew.name;
        // The bead row is keyed by 30000 plus the card's arms value, so arms 3 reads row 30003;
        // its typeicon names a sprite under UI/zdui.
        DBPadbead itPadbead = DBPadbead.Get(30000 + itInfocardnew.arms);
        soldiersTypeImage.sprite = UtilPic.setUGUISprite("UI/zdui/" + itPadbead.typeicon);
        // Only one of the two groups is active at a time, so each branch switches one group on and
        // the other off.
        if (heroType == 2)
        {
            itSoldGame.SetActive(true);
            itHeroGame.SetActive(false);
            // Stats are always read at level 1, not at the player's current hero level.
            DBInfocardatt itDBInfocardatt = padGameSet.hero_att(itInfocardnew.id, 1);
            itSoldHpText.text = "生命值:" + itDBInfocardatt.hp;
            itSoldATTText.text = "攻击力" + itDBInfocardatt.attack;
            string[] soldSkill = UtilTools.splitStrs(itInfocardnew.skillList, '|');
            // The '|'-split skill list and a start of 0 go to padGameSet.setInCount, and its
            // result is shown as the energy figure.
            int itTurn = padGameSet.setInCount(soldSkill, 0);
            itSoldturnText.text = "能量:" + itTurn;
        }
        else
        {
            itSoldGame.SetActive(false);
            itHeroGame.SetActive(true);
            itHeroHead.sprite = UtilPic.setUGUISprite("UI/head/" + itInfocardnew.pic);
            DBInfocardatt itDBInfocardatt = padGameSet.hero_att(itInfocardnew.id, 1);
            itHeroATTText.text = "攻击力:" + itDBInfocardatt.attack;

            int itTurn = itPadbead.energy;
            // The skill id is the second '|'-separated number in the skill field, so that field
            // needs at least two entries or the index throws.
            int skillId = UtilTools.splitInts(itInfocardnew.skill, '|')[1];
            DBInfoskill itDBInfoskill = DBInfoskill.Get(skillId);
            itHeroturnText.text = "能量:" + itDBInfoskill.energy + "(每次消除+" + itTurn + ")";

        }
    }
}
