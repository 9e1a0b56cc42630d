using UnityEngine;
using UnityEngine.UI;

public class shabakListItemCon : MonoBehaviour
{
    /// <summary>
    /// 排名
    /// </summary>
    public Text paiming;
    /// <summary>
    /// 行会名称
    /// </summary>
    public Text guildName;
    /// <summary>
    /// 会长名称
    /// </summary>
    public Text presidentName;
    /// <summary>
    /// 人数
    /// </summary>
    public Text number;
    /// <summary>
    /// init信息
    /// </summary>
    public void init(int _paiming,string _guildName, string _presidentName,int _number)
    {
        // Fills one ranking row. The list passes a guild's Total as the rank number and its Count
        // as the member number.
        paiming.text = _paiming.ToString();
        guildName.text = _guildName;
        presidentName.text = _presidentName;
        number.text = _number.ToString();
    }
}
