/*
 * Each frame gathers hittable roles within 3 units of the effect and sends them through Hit. Its
 * trigger callbacks do nothing, so the probe is the only way it deals damage.
 */
using UnityEngine;
using WW;

public class DiYuLeiGuang : EffectBase
{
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
