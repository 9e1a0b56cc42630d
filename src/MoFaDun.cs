/*
 * Follows the caster every frame, copying its world position and rotation, and returns itself to
 * the pool once _role is null.
 */
using UnityEngine;

public class MoFaDun : BaoLieHuoYan
{

    /// <summary>
    /// Sets the same timing fields as the base but schedules no pool return, so Duration does not
    /// bound its lifetime here.
    /// </summary>
    public override void OnDestoryObject()
    {
        xiaoshiTime = cqmagicAtt.Duration;
        xianshiTime = cqmagicAtt.TriggerTime;
        _type = cqmagicAtt.ContrailAnimation;
        ranShaoTime = cqmagicAtt.Duration;
        
        isSend = false;
    }
    public override void Update()
    {
        if (_role != null)
        {
            // TransformPoint of the zero vector is the caster's world position.
            transform.position = _role.transform.TransformPoint(Vector3.zero);
            this.transform.rotation = _role.transform.rotation;
        }
        else
        {
            Singleton<ObjectPool>.Instance.DestoryObject(gameObject, _type);
        }

    }

    public override void shexian()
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
