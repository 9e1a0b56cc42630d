/*
 * Damages roles standing inside the effect's trigger at a fixed interval instead of probing a
 * sphere. Update and shexian are emptied, entry deals one immediate hit, staying advances a
 * per-collider timer in stayTimers, and leaving discards that collider's timer. TickStay is the
 * single place the timers change, and each hit goes straight to the caster's roleAcHit with one
 * id.
 */
using System.Collections.Generic;
using UnityEngine;
using WW;

public class BingPaoXiao : BaoLieHuoYan {
    /// <summary>
    /// Accumulated stay time per collider; a missing key reads as zero, so a newly staying collider
    /// starts from nothing.
    /// </summary>
    private readonly Dictionary<Collider, float> stayTimers = new Dictionary<Collider, float>();

    /// <summary>
    /// Adds this frame's time and returns true once the total exceeds ranShaoTime, then restarts
    /// that collider at zero. With ranShaoTime 0.5 and 0.2-second frames, totals run 0.2, 0.4 and
    /// 0.6, so the third frame hits.
    /// </summary>
    private bool TickStay(Collider other)
    {
        float t;
        stayTimers.TryGetValue(other, out t);
        t += Time.deltaTime;
        if (t > ranShaoTime)
        {
            stayTimers[other] = 0;
            return true;
        }
        stayTimers[other] = t;
        return false;
    }

    public override  void Update()
    {
    }

    public override void shexian()
    {

    }

    public override void OnTriggerEnter(Collider other)
    {

        // Entry hits at once through CanHit, independent of the stay timer, so a role that enters
        // and stays is hit on entry and again after each interval.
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
        // Damage over time: each collider in the trigger keeps its own timer and is hit
        // when its timer passes ranShaoTime.
        if (other != null && CQGameVariable.isInPlayerMap&& other.gameObject&&_role!=null)
        {
            if (other.gameObject.layer == MonsterBase.MonsterLayer && other.tag.Contains(CQStringConst.Monster))
            {
                hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                if (TickStay(other))
                {
                    _role.roleAcHit(skillId, hitId);
                }
            }
            

            else if (other.gameObject.layer == 8&& other.gameObject != _role.gameObject)
            {
                hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                if (TickStay(other))
                {
                    Log.error("打中怪物"+this.hitId);
                    _role.roleAcHit(skillId, hitId);
                }
            }

            else if (other.gameObject.layer == 10)
            {
                // Layer 10 passes when the local role has no petDicFrom entry, or when the
                // collider is not the local role's own pet; CanHit's layer 10 test instead
                // requires the petDicFrom entry.
                if (!CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id)||!CQGameVariable._cqRoleBase.petIdSelf.Equals(other.GetComponent<CQ_Base_Role>().IdSelf))
                {

                    hitId = other.GetComponent<CQ_Base_Role>().IdSelf;
                    Log.error("打中玩家"+this.hitId);
                    if (TickStay(other))
                    {
                        _role.roleAcHit(skillId, hitId);
                    }
                }
            }

        }
    }

    public override void OnTriggerExit(Collider other)
    {
        hitId = 0;
        // Removing the timer makes a role that re-enters start its interval over from zero.
        if (other != null)
            stayTimers.Remove(other);
        if (other != null && CQGameVariable.isInPlayerMap)
        {
            other = null;
        }
    }
}
