/*
 * Shows one skill's details for a card type and lets the player cast it from there. init fills the
 * texts from the skill, card, bead and hero attack tables. The use button repeats the same energy
 * check and cast as a button tap. Both the use button and the back button then deactivate the
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class trickView : MonoBehaviour
{
   public Text nameText;
   public Text instructions;
   public Text prompt;
   public Button useButton;
   public Button backButton;
   private DBInfoskill myDBInfoskill;
   public Text lnText;
   public int mytypeId ;   //卡牌typeId
   public int myskillId;   //技能id
   public Text targetNum;
   public Text damageNum;
   public Text phaseText;
    public Button backButton_2;         //返回按钮
    private BattleTurnSystem turnScript;
    void Start()
    {
        //获取战斗中的脚本
       if(GameObject.Find("BattleManager") != null){
            turnScript = GameObject.Find("BattleManager").GetComponent<BattleTurnSystem>();
       }
        useButton.onClick.AddListener(useButtonInit);
        backButton.onClick.AddListener(backButtonInit);
        backButton_2.onClick.AddListener(backButtonInit);
    }

    public void init(int typeId,int skillId){
        mytypeId =  typeId;
        myskillId = skillId;
           

        DBInfocardnew itNewdbCard = DBInfocardnew.Get(typeId);
        // Bead rows are keyed as 30000 plus the card's arms value; for example, arms 2 reads row
        // 30002, whose energy is shown in brackets.
        DBPadbead itPoink = DBPadbead.Get(30000+itNewdbCard.arms);

        DBInfocardatt  itcardatt =  padGameSet.hero_att(typeId , 1);
        //技能数据基础
        DBInfoskill itDBskill =  DBInfoskill.Get(skillId);
        myDBInfoskill = itDBskill;
        nameText.text = itDBskill.name;
        instructions.text = itDBskill.desc;
        lnText.text = "能量:"+itDBskill.energy +"("+GameMoreLanguage.getTranslationStrId(17)+itPoink.energy.ToString()+")";
        targetNum.text = "对象数量:"+itDBskill.effectObject;
        damageNum.text = "攻击力:"+itcardatt.attack;
        phaseText.text = "克制:"+ itNewdbCard.restraint;
    }

    /*使用按钮*/
    public void useButtonInit(){
        BattleTurnSystem itBattleTurnSystem =  GameObject.FindObjectOfType<BattleTurnSystem>();
                    // Uses the same energy rule as a tap on the button.
                    if(padGameSet.getIdEliminateEnergyNum(mytypeId) >= myDBInfoskill.energy){
                    turnScript.LaunchAttackSkillButton(myskillId,mytypeId);

                        padGameSet.setEliminateEnergyValue(mytypeId,padGameSet.getIdEliminateEnergyNum(mytypeId));
                        gameManagerUI itheadhero = GameObject.FindObjectOfType<gameManagerUI>();
                        if(itheadhero != null){
                            itheadhero.headImageFillListShow(mytypeId,myskillId);
                        }
                    }else{
                        //弹出不足的提示
                        UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(16),true);
                    }
        // The panel closes whether or not the cast happened.
        backButtonInit();
    }

    /// <summary>
    /// Deactivating rather than destroying keeps the panel ready for the next init.
    /// </summary>
    public void backButtonInit(){
        if(gameObject != null){
            gameObject.SetActive(false);
        }
    }
}
