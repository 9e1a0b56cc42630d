/*
 * After the base InitDir, sets the local rotation to -90 degrees around y, which holds until
 * Update's LookAt turns the effect toward a live target.
 */
using UnityEngine;

public class linghunhuofu : HuoQiuShu
{
    public override void InitDir(GameObject target,float maxDis,CQ_Base_Role role,int _skillid)
    {
        base.InitDir(target, maxDis,role,_skillid);
         transform.localEulerAngles = new Vector3(0, -90, 0);
    }
}
