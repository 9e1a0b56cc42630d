/*
 * Plain data holder of four public fields, with no behavior of its own.
 */
using UnityEngine;
using LitJson;

namespace WW
{
public class sendEquip
{
    public int index;     //密码当前的索引位置
    public int cishu;    //密码加密过几次?
    public string con;   //加密的格式
    public int id;
}
}
