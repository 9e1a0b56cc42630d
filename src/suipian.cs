/*
 * Moves this fragment with iTween to the on-screen position of skill slot type + 1 over movetoTime
 * seconds. It is destroyed after the same delay, so it disappears as it arrives.
 */
using System.Collections;
using UnityEngine;
using WW;

public class suipian : MonoBehaviour
{
    public void init(float movetoTime, int type)
    {
        Vector3 itto = gameManagerUI._instance.typeSkillGame_2(type + 1).GetComponent<RectTransform>().position;
        Hashtable ht = iTween.Hash("time", movetoTime, "position", itto);

        iTween.MoveTo(this.gameObject, ht);
        DTime.ExecuteAfterSeconds(movetoTime, () =>
        {
            // The delayed callback checks that the object still exists before destroying it.
            if (this.gameObject != null && gameObject != null)
            {
                Destroy(this.gameObject);
            }
        });
    }
}
