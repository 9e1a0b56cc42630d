/*
 * An effect whose trigger, Update and shexian overrides all have empty bodies, so the base logic
 * for those calls does not run.
 */
using UnityEngine;
using WW;

public class YeManCZ : EffectBase
{
    public override void OnTriggerEnter(Collider other)
    {

    }

    public override void OnTriggerStay(Collider other)
    {

    }

    public override void OnTriggerExit(Collider other)
    {

    }

    public override void Update()
    {

    }

    public override void shexian()
    {
    }


}
