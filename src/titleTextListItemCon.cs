/*
 * Writes a rank, name, prestige value and acquisition count into four Text fields as plain text,
 * with no table lookup or colouring.
 */
using UnityEngine;
using UnityEngine.UI;

public class titleTextListItemCon : MonoBehaviour
{
    public Text rankText;
    public Text nameText;
    public Text prestigeValueText;
    public Text acquisitionText;

    void Start()
    {

    }

    public void init(int ranl, string name, int prestigeValue,int acquisition)
    {
        rankText.text = ranl.ToString();
        nameText.text = name;
        prestigeValueText.text = prestigeValue.ToString();
        acquisitionText.text = acquisition.ToString();
    }
}
