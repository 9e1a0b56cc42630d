/*
 * Groups one drop's card, position, drop-list index and a real-time timer starting at zero.
 */
using UnityEngine;
using WW;
public class DropData{

    public info_card_new card;

    public Vector3 position;    //战斗单元的位置
    //依次对应dropInfo的内容
    public int cardListIndex = 0;        //掉落列表的索引
    public TimeCount timeCount = new TimeCount(0, TIMECOUNT_TYPE.TC_T_REAL);
    

}
