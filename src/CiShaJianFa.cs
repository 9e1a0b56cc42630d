/*
 * Uses the same delayed placement as BanYue: hidden until xianshiTime, then placed one unit behind
 * the caster along its first child's facing plus the table offset, but without the 180-degree
 * turn.
 */
using UnityEngine;
using DG.Tweening;

public class CiShaJianFa : BanYue
{
    public override void InitPos()
    {
        gameObject.SetActive(false);
        DTime.ExecuteAfterSeconds(xianshiTime, () =>
        {
            gameObject.SetActive(true);
            this.transform.rotation = _role.transform.GetChild(0).rotation;
            this.transform.position = _role.transform.position+this.transform.forward.normalized*-1;
            this.transform.position += cqmagicAtt.Position;
        });
    }
}
