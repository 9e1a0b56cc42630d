/*
 * A ZhiYuShu variant that empties its three trigger handlers and keeps the inherited Update.
 */
using UnityEngine;

public class ZhaoHuanShu : ZhiYuShu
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
