/*
 * Puts a passed string into an assigned UI Text; Awake publishes the component through a static
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class GongGao : MonoBehaviour
{
    public static GongGao instance;

    public Text gonggaoConText;
    private void Awake()
    {
        instance = this;
    }

    public void InitGongGao(string str)
    {
        gonggaoConText.text = str;
    }
}
