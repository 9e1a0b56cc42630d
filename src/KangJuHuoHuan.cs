/*
 * Keeps DiYuLeiGuang's per-frame 3-unit probe and leaves every trigger callback empty.
 */
using UnityEngine;

public class KangJuHuoHuan : DiYuLeiGuang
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
}
