using WW;
using UnityEngine;
using UnityEngine.UI;
//装备物品时，列表的自适应
public class cellSize : MonoBehaviour
{
}
