/*
 * Plain data holder for an equipment's rune slots: id, equip, rune count, and integer lists of
 * rune levels and prices, each behind get/set properties. The lists start empty, and their setters
 * replace the list object instead of copying it.
 */
using UnityEngine;
using System.Collections.Generic;


public class RunEquip
{

    int id;
    int equip;

    int runeNum;

    List<int> runeLevel = new List<int>();
    List<int> price = new List<int>();

    public int Id
    {

        get { return id; }
        set { id = value; }
    }
    public int Equip
    {

        get { return equip; }
        set { equip = value; }
    }
    public int RuneNum
    {

        get { return runeNum; }
        set { runeNum = value; }
    }
    public List<int> RuneLevel
    {

        get { return runeLevel; }
        set { runeLevel = value; }
    }
    public List<int> Price
    {

        get { return price; }
        set { price = value; }
    }
}
