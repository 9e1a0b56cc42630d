/*
 * Hides the effect, then after xianshiTime shows it one unit behind the caster along the caster's
 * first child's facing, adds the table offset and turns it 180 degrees.
 */
using UnityEngine;
using DG.Tweening;

public class BanYue : LieHuoJianFa
{
    public override void InitPos()
    {
        gameObject.SetActive(false);
        DTime.ExecuteAfterSeconds(xianshiTime, () =>
        {
            gameObject.SetActive(true);
            this.transform.rotation = _role.transform.GetChild(0).rotation;
            this.transform.position = _role.transform.position + this.transform.forward.normalized * -1;
            this.transform.position += cqmagicAtt.Position;
            this.transform.Rotate(transform.up, 180f);
        });
    }
}
