/*
 * An effect that stays hidden for its show delay and then appears at its role's position. It faces
 * the way the role's first child faces, tilted to -90 on X. Its trigger, Update and shexian
 * overrides do nothing.
 */
using UnityEngine;

public class ZhanPu : EffectBase
{
    public override void InitPos()
    {
        gameObject.SetActive(false);
        DTime.ExecuteAfterSeconds(xianshiTime, () => {
            gameObject.SetActive(true);
            transform.position = _role.transform.position;
            transform.rotation = _role.transform.GetChild(0).rotation;
            // Rotation is copied first, so only the X angle is replaced while yaw and roll are
            // kept.
            transform.eulerAngles = new Vector3(-90, transform.eulerAngles.y, transform.eulerAngles.z);
        });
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

    public override void Update()
    {
    }

    public override void shexian()
    {
    }

}
