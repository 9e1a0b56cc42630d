/*
 * Faces the caster's first child as soon as it is initialised, with no display delay, and never
 * probes because shexian is empty. Each hittable collider with a MonsterBase that enters the
 * trigger gets one hit, and the effect stays active, so several roles can be hit.
 */
using UnityEngine;

public class JiGuangdianying : BaoLieHuoYan
{
    

    public override void InitPos()
    {
        transform.rotation = _role.transform.GetChild(0).rotation;
    }

    public override void shexian()
    {
        
    }

    public override void OnTriggerEnter(Collider other)
    {
        if (other != null && CQGameVariable.isInPlayerMap&&CanHit(other)&& other.GetComponent<MonsterBase>())
        {
            hitId = other.GetComponent<MonsterBase>().IdSelf;
            _role.roleAcHit(skillId, hitId);
        }
    }

    public override void OnTriggerStay(Collider other)
    {
    }

    public override void OnTriggerExit(Collider other)
    {
        
    }
}
