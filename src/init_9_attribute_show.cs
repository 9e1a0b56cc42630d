/*
 * Sets the text of the name label and the value label in one attribute row.
 */
using UnityEngine;

public class init_9_attribute_show : MonoBehaviour
{

    public UILabel Name;     //属性名称

    public UILabel value;    //属性内容

    public void set_Name(string text)
    {
        this.Name.text = text;
    }

    public void set_value(string text)
    {
        this.value.text = text;
    }
}
