/*
 * An effect whose Update and trigger overrides are empty, so only the rest of the base behaviour
 * remains.
 */
using UnityEngine;

public class ZhiYuShu : EffectBase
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
