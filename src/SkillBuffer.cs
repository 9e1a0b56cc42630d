/*
 * Applies one buff to a role and undoes it again. The constructor loads the buff's table row by id
 * and saves the role's current animator speed. AddBuffer spawns a pooled effect for certain skill
 * ids and then applies the row's Animation mode. RemoveBuffer returns that effect to the pool and
 * reverses the mode, so it relies on the state set up by the constructor and AddBuffer.
 */
using UnityEngine;
using System.Timers;
using WW;

public class SkillBuffer {
    #region 属性
    int bufferId;
    CQ_Base_Role role;
    int skillId;
    cq_info_buff cqinfoBuffer;

    /// <summary>
    /// Animator speed at construction time, restored when a mode "3" buff is removed.
    /// </summary>
    float oldAnim;
    /// <summary>
    /// Pooled effect spawned by AddBuffer; it stays unset when the skill id has no effect, and in
    /// that case RemoveBuffer skips the pool return.
    /// </summary>
    GameObject texiao;
    bool ismabi = false;
    #endregion 属性

    #region get/set

    public int BufferId
    {
        get
        {
            return bufferId;
        }

        set
        {
            bufferId = value;
        }
    }

    public CQ_Base_Role Role
    {
        get
        {
            return role;
        }

        set
        {
            role = value;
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

    public cq_info_buff CqinfoBuffer
    {
        get
        {
            return cqinfoBuffer;
        }

        set
        {
            cqinfoBuffer = value;
        }
    }
    #endregion get/set


    /// <summary>
    /// The optional skill id defaults to 0, which matches none of the effect cases in AddBuffer.
    /// </summary>
    public SkillBuffer(int _bufferId, CQ_Base_Role _role, int _skillId = 0) {
        bufferId = _bufferId;
        role = _role;
        skillId = _skillId;
        cqinfoBuffer = GameData.getInstance.getTableByID<cq_info_buff>(TABLE_NAME.cq_info_buff, _bufferId);
        // Read before any buff changes the speed, so mode "3" can restore it later.
        oldAnim = role.anim.speed;
    }

    public void AddBuffer() {

        // Each listed skill id spawns its own named effect at the role's position and binds it to
        // the role with a fixed effect id; skill ids not listed spawn nothing.
        if (skillId == 203) {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("mofadun", role.transform.position, Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(role,20303);
        }
        if (skillId == 303)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("zhiyushu", role.transform.position, Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(role, 30303);
        }
        if (skillId == 308)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("shenshengzhanjiashu", role.transform.position, Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(role, 30803);
        }
        if (skillId == 304)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("shidushu2", role.transform.position, Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(role, 30403);
        }
        if (skillId == 305)
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject("yinshenshu", role.transform.position, Quaternion.identity, 2);
            texiao.GetComponent<EffectBase>().Init(role, 30503);
        }
        // Mode "1" swaps in the YinShen shader at 0.33, mode "2" starts a red colour, mode "3"
        // swaps in the MaBi shader and freezes the role; any other value changes nothing.
        switch (cqinfoBuffer.Animation) {
            case "0":
                break;
            case "1":
                role.changeShader(CQStringConst.YinShenShader, 0.33f);
                Log.error("隐身");

                CQGameVariable.ComendStopYinShen();
                break;
            case "2":
                Log.error("中毒");
                role.startShowColor(GameColor.getColor(colorType.Red));
                break;
            case "3":
                role.changeShader(CQStringConst.MabiShader, 1.0f);
                // Freezes the animator. Roles found in monsterDic also get their navigation agent
                // stopped. Ids accepted by getJudgeRoleId are cast to RoleController, which then
                // stops moving and turns auto attack off.
                role.anim.speed = 0;
                if (CQGameVariable.monsterDic.ContainsKey(role.IdSelf)) {
                    role.isMaBi = true;
                    role._nav.isStopped = true;
                }
                if (CQGameVariable.getJudgeRoleId(role.IdSelf))
                {
                    RoleController tempRole = role as RoleController;
                    tempRole.StopMove();
                    tempRole.openAutoAttack = false;
                }
                CQGameVariable.ComendStopMaBi(role.IdSelf);
                Log.error("麻痹");
                break;
            default:
                break;
        }
    }


    public void RemoveBuffer() {
        if (texiao)
        {
            Singleton<ObjectPool>.Instance.DestoryObject(texiao); 
        }
        // Every visual mode is undone by restoring the role's colour and shader. Mode "3" also
        // puts back the saved animator speed, restarts navigation for monsters and resumes
        // movement for RoleController roles.
        switch (cqinfoBuffer.Animation) {
            case "0":

                break;
            case "1":
             
                role.GetComponent<CQ_Base_Role>().oldColor();
                role.GetComponent<CQ_Base_Role>().oldShader();
                break;
            case "2":
                role.GetComponent<CQ_Base_Role>().oldColor();
                role.GetComponent<CQ_Base_Role>().oldShader();
                break;
            case "3":
                role.anim.speed = oldAnim;
                if (CQGameVariable.monsterDic.ContainsKey(role.IdSelf)) {
                    role.isMaBi = false;
                    role._nav.isStopped = false;
                }
                role.GetComponent<CQ_Base_Role>().oldColor();
                role.GetComponent<CQ_Base_Role>().oldShader();
                if (CQGameVariable.getJudgeRoleId(role.IdSelf))
                {                            
                    (role as RoleController).ResumeMove();
                }
                break;

            default:
                break;
        }

    }

}
