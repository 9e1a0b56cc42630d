/*
 * Overrides Update and all trigger callbacks with empty bodies, so the effect neither moves,
 * probes nor hits anything.
 */
using UnityEngine;

public class LeiDian : BaoLieHuoYan {
    public override void Update()
    {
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
