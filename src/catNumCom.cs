/*
 * Cycles a displayed count between 1 and 2 on each call to catNumInit.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class catNumCom : MonoBehaviour
{
    public Button catButton;
    public Text catNumText;
    public int count = 1;
    void Start()
    {
     
    }

    /// <summary>
    /// Values below 2 are incremented and 2 or more reset to 1. Text is written only for 1 or 2, so
    /// the first call from the default 1 shows 2.
    /// </summary>
    public void catNumInit()
    {
        if (count < 2)
        {
            count++;
        }
        else
        {
            count = 1;
        }
        if (count == 1)
        {
            catNumText.text = count.ToString();
            return;
        }
        if (count == 2)
        {
            catNumText.text = count.ToString();
            return;
        }
    }

    public void setBoolFengYe(bool isShow_1, bool isShow_2)
    {

    }
}
