/*
 * Holds one skill's id, level and slot numbers for the skill panels, with read-only properties
 * that compute a combined id or read the cq_info_magicatt row for skillId. The row is fetched
 * again on every read of ShiFouBeiDong, SpriteSkill or SkillName, so their values follow the
 * current skillId and the backing fields only keep the last result. Skillchengyuan and
 * SkillConPanel read these properties to fill list rows and the detail view.
 */
using WW;
using UnityEngine;


public class SkillConData
{
    private int pos;//位置
    private int skillId;
    private int level;
    private int isconfig;//0拖到技能栏 1不拖到技能栏
    private int panelPos;//面板里的位置 
    private bool shiFouBeiDong;
    private Sprite spriteSkill;
    private string skillName;
    /// <summary>
    /// Only id and level are set here; pos, isconfig and panelPos stay 0 until assigned.
    /// </summary>
    public SkillConData(int _skillId, int _level)
    {
        this.skillId = _skillId;
        this.level = _level;
    }

    public int Pos
    {
        get
        {
            return pos;
        }

        set
        {
            pos = value;
        }
    }

    public int SkillId
    {
        get
        {
            return skillId;
        }

        set
        {
            skillId = value;
        }
    }

    public int Level
    {
        get
        {
            return level;
        }

        set
        {
            level = value;
        }
    }

    public int Isconfig
    {
        get
        {
            return isconfig;
        }

        set
        {
            isconfig = value;
        }
    }

    public int PanelPos
    {
        get
        {
            return panelPos;
        }

        set
        {
            panelPos = value;
        }
    }

    /// <summary>
    /// Packs id and level into one number, e.g. skillId 101 and level 3 give 101 * 100 + 3 = 10103;
    /// a level of 100 or more spills into the id digits.
    /// </summary>
    public int SkillIdZuiZhong
    {
        get
        {
            return skillId * 100 + level;
        }
    }

    /// <summary>
    /// True only when the table row's Type is 4.
    /// </summary>
    public bool ShiFouBeiDong
    {
        get {
            cq_info_magicatt be = WW.GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId);

            shiFouBeiDong = be.Type == 4 ? true : false;
            return shiFouBeiDong;
        }
    }

    public Sprite SpriteSkill
    {
        get
        {
            cq_info_magicatt be = WW.GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId);
            spriteSkill = UtilPic.setUGUISprite("Texture/tubiao/" + be.SkillNameposition);
            return spriteSkill;
        }
    }

    public string SkillName
    {
        get
        {
            cq_info_magicatt be = WW.GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId);
            skillName = be.ShowNameId;
            return skillName;
        }
    }
}
