/*
 * RuneEquipmentContent holds twelve public integer fields. GetEquip checks the dictionary for the
 * id and reads its value into a local variable, then returns null in every case.
 */
using System.Collections.Generic;
using UnityEngine;

public class RuneEquipmentContent
{
    public int A;

    public int B;


    public int C;

    public int D;

    public int E;


    public int F;

    public int G;

    public int H;

    public int I;

    public int J;


    public int K;

    public int L;



}
public class GetEquipment
{
    public Dictionary<int,float> GetEquip(int id, Dictionary<int, float> dict)
    {
        RuneEquipmentContent runeEquipmentContent = new RuneEquipmentContent();
        if (dict.ContainsKey(id))
        {
            float value = 0f;
            dict.TryGetValue(id, out value);
            
        }

        return null;
    }




}
