/*
 * Shows an item table row's Name in nameText; myStd must not be null.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;

public class thePropsShow : MonoBehaviour
{

    public Text nameText;

    public void init(cq_info_stditems myStd)
    {
        nameText.text = myStd.Name;
    }
}
