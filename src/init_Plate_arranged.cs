/*
 * Stacks chat message cells vertically, starting at local y 0 and moving down. Each cell goes
 * directly below the previous one by the height its init_chat_message_unit reports. The last
 * position and height are carried between iterations and reset at index 0 on every call.
 */
using System.Collections.Generic;
using UnityEngine;

public class init_Plate_arranged : MonoBehaviour // 仅停留在 Y 轴
{
    // 用于 计算坐标的
    Vector3 Last_GameObject;
    /// <summary>
    /// Height of the cell placed last, added to its distance from the top to place the next cell.
    /// </summary>
    float Last_hight;
    public void Rearrange_Object(List<GameObject> data)
    {
        // A null or empty list leaves every object where it is.
        if (data == null || data.Count == 0)
        {
            // 已经全部销毁 不符合规则
        }
        else
        {
            for (int i = 0; i < data.Count; i++)
            {
                GameObject scripts = data[i];
                // Every item must carry init_chat_message_unit, since its height drives the next
                // offset.
                init_chat_message_unit scripts_02 = scripts.GetComponent<init_chat_message_unit>();

                // 判断 是否 是第一个 聊天框
                if (i == 0)
                {
                    scripts.transform.localPosition = new Vector3(0, 0, 0);
                    Last_hight = scripts_02.get_unit_height();
                    this.Last_GameObject = new Vector3(0, 0);
                }
                else
                {
                    // 获取上一个 聊天框的 坐标 
                    float cache = Mathf.Abs(Last_GameObject.y) + Last_hight;
                    scripts.transform.localPosition = new Vector3(0, -cache, 0);

                    // 更新一下 整体框的高度( 因为 在临界的时候有可能 刚刚好为 6 或者 12 )
                    Last_hight = scripts_02.get_unit_height();
                    Last_GameObject = scripts.transform.localPosition;
                    // Each placed cell's position is logged through the error log.
                    Debug.LogError(" Last_GameObject == " + Last_GameObject);
                }

            }
        }


    }


}
