/*
 * Plain data holder for one rune: table fields such as name, level, picture and price, its
 * TypeValueFloat type and prop, its RuneType, the RuneEquips it belongs to, its count and a shop
 * entry. The two-argument constructor stores the info id twice, in the public field infoId and in
 * RuneInfoId, and also stores the count. The parameterless constructor leaves every field at its
 * default.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;


public class Rune
{
    int id;
    string name;
    int equip;
    TypeValueFloat type;
    TypeValueFloat prop;
    int level;
    string pic;
    int price;
    RuneType runeType;

    RuneEquips runeEquips;//装备符文


    /// <summary>
    /// Both lists start empty. Their property setters swap in the caller's list object instead of
    /// copying it.
    /// </summary>
    List<RuneType> runeTypeArray = new List<RuneType>();
    List<float> runePropArray = new List<float>();

    //符文数量
    int num;
    int runeInfoId;
    //符文ID
    int number;

    /// <summary>
    /// Stored separately from RuneInfoId. Only the two-argument constructor sets both, so assigning
    /// one afterwards leaves the other unchanged.
    /// </summary>
    public int infoId;

    //符文商店

    info_shop infoShop;

    public Rune()
    {

    }

    public Rune(int runeInfoId, int num)
    {
        this.infoId = runeInfoId;
        this.RuneInfoId = runeInfoId;
        this.Num = num;
    }

    public int Id
    {

        get { return id; }
        set { id = value; }
    }
    public string Name
    {

        get { return name; }
        set { name = value; }
    }
    public int Equip
    {

        get { return equip; }
        set { equip = value; }
    }
    public TypeValueFloat Type
    {

        get { return type; }
        set { type = value; }
    }
    public TypeValueFloat Prop
    {

        get { return prop; }
        set { prop = value; }
    }
    public int Level
    {

        get { return level; }
        set { level = value; }
    }
    public string Pic
    {

        get { return pic; }
        set { pic = value; }
    }
    public int Price
    {

        get { return price; }
        set { price = value; }
    }
    public RuneType RuneType
    {

        get { return runeType; }
        set { runeType = value; }
    }
    public List<RuneType> RuneTypeArray
    {

        get { return runeTypeArray; }
        set { runeTypeArray = value; }
    }

    public int Number
    {

        get { return number; }
        set { number = value; }
    }

    public List<float> RunePropArray
    {

        get { return runePropArray; }
        set { runePropArray = value; }
    }

    public RuneEquips RuneEquips
    {

        get { return runeEquips; }
        set { runeEquips = value; }
    }

    public int RuneInfoId {

        get { return runeInfoId; }
        set { runeInfoId = value; }
    } 
    public info_shop InfoShop {

        get { return infoShop; }
        set { infoShop = value; }
    }

    public int Num{
        get { return num; }
        set { num = value; }
    }
}
