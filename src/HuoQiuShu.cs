/*
 * Acts as a projectile that probes a 0.1-unit sphere around itself every frame. The first
 * successful Hit calls SetFalse, which returns the effect to the pool under _type; the trigger
 * callbacks are emptied.
 */
using UnityEngine;

public class HuoQiuShu : EffectBase
{
    public override void shexian()
    {
        Hit(GetTargetByCondition(0.1f, transform));
    }

    public override void SetFalse()
    {
        if (gameObject)
        {
            Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
        }

       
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
