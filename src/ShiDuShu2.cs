/*
 * Makes a ZhiYuShu variant with a fixed one-second lifetime under a pool key it sets itself.
 */
using UnityEngine;
using WW;

public class ShiDuShu2 : ZhiYuShu
{
   
    public override void OnDestoryObject()
    {
        // The lifetime and pool key are hard-coded rather than read from the table.
        xiaoshiTime = 1;
        _type = "shidushu2";
        DTime.ExecuteAfterSeconds(xiaoshiTime, () =>
        {
            Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
        });
    }

    /// <summary>
    /// Repeats EffectBase.Init without adding the table position offset, so the effect keeps its
    /// current position until InitPos runs.
    /// </summary>
    public override void Init(CQ_Base_Role role, int _skillid)
    {
        _role = role;
        skillId = _skillid;
        Log.error(skillId);
        cqmagic = GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, skillId);
        cqmagicAtt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillId/100);
        OnDestoryObject();
        transform.SetParent(CQGameVariable.Pool.transform);

        rolecon = _role as RoleController;

        InitPos();
    }
}
