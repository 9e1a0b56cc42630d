/*
 * Unity component holding an integer index, an integer type and a string for one entry, each
 * behind a plain get/set property.
 */
using UnityEngine;

public class severItemData : MonoBehaviour
{
    private int id;//id即索引（原Id）

    public int Id
    {
        get { return this.id; }
        set { this.id = value; }
    }

    private int type;//类型1新建角色2滚动列表（原type）

    public int Type
    {
        get { return this.type; }
        set { this.type = value; }
    }

    private string nameStr;//区组Id

    public string NameStr
    {
        get { return this.nameStr; }
        set { this.nameStr = value; }
    }
}
