using UnityEngine;
using WW;

/// <summary>
/// Damage comes only from triggers, not from a per-frame scan, so Update and shexian are emptied.
/// </summary>
public class BingPaoXiao : BaoLieHuoYan {
    public override  void Update()
    {
    }

    public override void shexian()
    {

    }

    public override void OnTriggerEnter(Collider other)
    {

        if (other != null && CQGameVariable.isInPlayerMap)
            if ( CanHit(other))
            {
                hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                _role.roleAcHit(skillId, hitId);
                Log.error(this.hitId+"打中");
            }
    
    }

    public override void OnTriggerStay(Collider other)
    {
        // Damage over time: timer is shared across every collider in the trigger, so several
        // targets inside fill it faster and only the one seen when it passes ranShaoTime is hit.
        if (other != null && CQGameVariable.isInPlayerMap&& other.gameObject&&_role!=null)
        {
            if (other.gameObject.layer == 9 && other.tag.Contains(CQStringConst.Monster))
            {
                hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                timer += Time.deltaTime;
                if (timer > ranShaoTime)
                {
                    timer = 0;
                    _role.roleAcHit(skillId, hitId);
                }
            }
            

            else if (other.gameObject.layer == 8&& other.gameObject != _role.gameObject)
            {
                hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                timer += Time.deltaTime;
                if (timer > ranShaoTime)
                {
                    timer = 0;
                    Log.error("打中怪物"+this.hitId);
                    _role.roleAcHit(skillId, hitId);
                }
            }

            else if (other.gameObject.layer == 10)
            {
                // Unlike CanHit, this also hits players when the local role has no petDicFrom
                // entry, and skips only the local role's own pet.
                if (!CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id)||!CQGameVariable._cqRoleBase.petIdSelf.Equals(other.GetComponent<CQ_Base_Role>().IdSelf))
                {

                    hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                    Log.error("打中玩家"+this.hitId);
                    timer += Time.deltaTime;
                    if (timer > ranShaoTime)
                    {
                        timer = 0;
                        _role.roleAcHit(skillId, hitId);
                    }
                }
            }

        }
    }

    public override void OnTriggerExit(Collider other)
    {
        hitId = 0;
        if (other != null && CQGameVariable.isInPlayerMap)
        {
            other = null;
        }
    }
}
