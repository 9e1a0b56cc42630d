/*
 * A BaoLieHuoYan variant whose Update and trigger overrides are empty, so none of the base logic
 * for those calls runs.
 */
using UnityEngine;
using WW;

public class YinShenShu : BaoLieHuoYan
{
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
