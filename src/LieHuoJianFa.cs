/*
 * Hidden on init, then after xianshiTime shown at the caster's position with the rotation of the
 * caster's first child.
 */
using UnityEngine;
using DG.Tweening;

public class LieHuoJianFa : ZhanPu
{
    public override void InitPos()
    {
        gameObject.SetActive(false);
       
        DTime.ExecuteAfterSeconds(xianshiTime, () =>
        {
            gameObject.SetActive(true);
            transform.position = _role.transform.position;
            transform.rotation = _role.transform.GetChild(0).rotation;
        });
    }
}
