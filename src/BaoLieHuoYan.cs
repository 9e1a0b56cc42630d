/*
 * Each frame probes a 3-unit sphere around the effect and passes the hittable roles to Hit. The
 * trigger callbacks are emptied, so damage comes only from that probe, once per isSend cycle.
 */
using UnityEngine;
using WW;

public class BaoLieHuoYan : EffectBase
{
    protected float timer;

    public override void Update()
    {
        shexian();
    }

    public override void shexian()
    {
       Log.error("ssss");
        Hit(GetTargetByCondition(3,transform));
    }

    public override void OnTriggerEnter(Collider other)
    {
       
    }

    public override void OnTriggerStay(Collider other)
    {
       
    }

    public override void OnTriggerExit(Collider other)
    {
        
    }
}
