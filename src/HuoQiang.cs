/*
 * Behaves as a BingPaoXiao whose stay interval is fixed at half a second, overriding the table
 * duration after the base setup.
 */
using UnityEngine;

public class HuoQiang : BingPaoXiao {
    public override void OnDestoryObject()
    {
        base.OnDestoryObject();
        ranShaoTime = 0.5f;
    }
}
