/*
 * Static helpers for the bead-matching battle: they choose bead colors, look up card, attribute,
 * upgrade and bead config rows by linear scan, and turn the match results in
 * PadGameVariable.eliminateDataList into healing and damage. Energy per bead type builds up in
 * PadGameVariable.eliminateEnergyList through addEliminateEnergy and is spent with
 * setEliminateEnergyValue. Other helpers find a screen point for a match group, retexture enemy
 * models by unit type, and remember the last selected unit and hero item in static fields so the
 * previous one can be deselected. The rest send combo and round counts as analytics events and
 * compute the login-day count from two timestamps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using WW;


public class padGameSet
{
    /// <summary>
    /// The last object passed to initSelectedBool. It persists across calls and scenes until it is
    /// replaced.
    /// </summary>
    private static GameObject infoSelectedGame;
    private static GameObject infoHeroItemGame;

    /// <summary>
    /// Board size used by aMinimum: the board array is indexed [column, row], with columns 0–5 and
    /// rows 0–4.
    /// </summary>
    static int xColumn = 6;
    static int yRow = 5;

    /// <summary>
    /// Rebuilt on every aMinimum call and left public, so after a call it holds the latest count
    /// for each color.
    /// </summary>
    public static Dictionary<int, int> aMininumList = new Dictionary<int, int>();
    /// <summary>
    /// Returns the color with the fewest beads on the board. For example, if no bead of color 3 is
    /// present and every color below 3 appears at least once, the result is 3.
    /// </summary>
    public static int aMinimum(GameSweet[,] sweets)
    {
        //奖其放入字典
        aMininumList.Clear();
        string str = "";
        int n = 0;
        // The dictionary was just cleared, so this loop only seeds colors 0–5 with a count of 0. A
        // color missing from the board therefore still takes part and can win with 0.
        for (int i = 0; i < 6; i++)
        {
            if (aMininumList.ContainsKey(i))
            {
                aMininumList[i]++;
            }
            else
            {
                aMininumList.Add(i, 0);
            }
        }


        for (int j = 0; j < yRow; j++)
        {
            for (int k = 0; k < xColumn; k++)
            {
                // Null cells and beads without a color component are skipped. A color outside 0–5
                // gets its own entry starting at 1.
                GameSweet temGameData = sweets[k, j];

                if (temGameData != null && temGameData.ColoredComponent != null)
                {
                    int colorType = (int)temGameData.ColoredComponent.Color;
                    if (aMininumList.ContainsKey(colorType))
                    {
                        aMininumList[colorType]++;
                    }
                    else
                    {
                        aMininumList.Add(colorType, 1);
                    }

                    if ((n + 1) % 6 == 0)
                    {
                        str += (int)temGameData.ColoredComponent.Color + "|\n";
                    }
                    else
                    {
                        str += (int)temGameData.ColoredComponent.Color + "|";
                    }

                }
                n++;
            }

        }

        // Strict less-than keeps the first entry reached when counts tie. Since each entry's count
        // starts at 0, any real count stays below 999999.
        int min = 999999;
        int sort = 0;
        foreach (KeyValuePair<int, int> item in aMininumList)
        {
            if (item.Value < min)
            {
                min = item.Value;
                sort = item.Key;
            }
        }

        return sort;
    }


    /// <summary>
    /// Chooses a bead color, weighted by which of heroes 4 and 5 the player owns. Owning both goes
    /// through otherType.
    /// </summary>
    public static int rangeType()
    {
        int ran = 0;
        int[] sortList = new int[] { 5, 0, 1, 2, 3, 4 };
        if (PadGameVariable.heroDataList.ContainsKey(4) && PadGameVariable.heroDataList.ContainsKey(5))
        {
            return otherType();
        }
        else if (!PadGameVariable.heroDataList.ContainsKey(4))
        {
            // Random.Range with int arguments excludes the upper bound, so the index is 0–3 and
            // the result is 5, 0, 1 or 2, each with a chance of 1/4.
            ran = UnityEngine.Random.Range(0, 4);
            return sortList[ran];
        }
        else if (!PadGameVariable.heroDataList.ContainsKey(5))
        {
            // Index 0–4, so 5, 0, 1, 2 and 3 each come out with a chance of 1/5.
            ran = UnityEngine.Random.Range(0, 5);
            return sortList[ran];
        }

        if (PadGameVariable.checkpointId == 91005)//第五关不要出现2
        {
            return rangeType_2();
        }
        else if (PadGameVariable.checkpointId == 91006)//第6关不要出现3
        {
            return rangeType_6();
        }
        else
        {
            return otherType();
        }
    }

    /// <summary>
    /// 没有2的颜色
    /// </summary>
    public static int rangeType_2()
    {
        int ran = 0;
        // Random.Range(0, 11) picks an index from 0 to 10, so the last entry of this twelve-entry
        // table is never chosen. Over the 11 reachable slots, 0–4 each appear twice and 5 once.
        int[] sortList2 = new int[] { 5, 0, 1, 2, 3, 0, 1, 2, 3, 4, 4, 4 };
        ran = UnityEngine.Random.Range(0, 11);
        return sortList2[ran];
    }

    /// <summary>
    /// 没有3的颜色
    /// </summary>
    public static int rangeType_6()
    {
        int ran = 0;
        // Indices 0–10 are reachable here as well: 0–4 twice each and 5 once. The final 2 at index
        // 11 is never drawn.
        int[] sortList2 = new int[] { 5, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 2 };
        ran = UnityEngine.Random.Range(0, 11);
        return sortList2[ran];
    }

    public static int otherType()
    {
        int ran = 0;
        // Indices 0–9: 0–3 appear twice each, 4 and 5 once each, so 4 and 5 each have a chance of
        // 1/10.
        int[] sortList2 = new int[] { 5, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4 };
        ran = UnityEngine.Random.Range(0, 10);
        return sortList2[ran];
    }


    /// <summary>
    /// 卡牌属性配置
    /// </summary>
    /// <param name="cardInfoId"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public static DBInfocardatt hero_att(int cardInfoId, int level)
    {
        // Returns the first row matching both card id and level, or null when there is none, so
        // callers must handle null.
        foreach (DBInfocardatt item in DBInfocardatt.Get())
        {
            if (item.cardInfoId == cardInfoId && item.level == level)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 升级材料配置
    /// </summary>
    /// <param name="cardInfoId"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public static DBStrengthen hero_streng(int cardInfoId, int level)
    {
        foreach (DBStrengthen item in DBStrengthen.Get())
        {
            // Both fields are stored as strings and parsed on every row. A non-numeric value
            // throws FormatException before a match is found.
            if (int.Parse(item.strProp) == cardInfoId && int.Parse(item.strLevel) == level)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// 判断出战是否有消除的数据
    /// </summary>
    /// <param name="heroId"></param>
    /// <returns></returns>
    public static bool isHavaeliminateDataList(int heroId)
    {
        // getpad_bead only returns a row whose heroid equals the TypeId passed in. So this is true
        // exactly when some match entry has a nonzero TypeId equal to heroId that also has a bead
        // row.
        for (int i = 0; i < PadGameVariable.eliminateDataList.Count; i++)
        {
            DBPadbead pad_beadData = getpad_bead(PadGameVariable.eliminateDataList[i].TypeId);
            if (pad_beadData != null && pad_beadData.heroid != 0 && pad_beadData.heroid == heroId)
            {
                return true;
            }

        }
        return false;
    }


    /// <summary>
    /// 珠子数据，typeid为颜色
    /// </summary>
    /// <param name="typeid"></param>
    /// <returns></returns>
    public static DBPadbead getpad_bead(int typeid)
    {
        // For typeid 0 no row ever matches, so the result is null. Otherwise it returns the first
        // row whose heroid equals typeid.
        foreach (DBPadbead item in DBPadbead.Get())
        {
            if (typeid != 0)
            {
                if (item.heroid == typeid)
                {
                    return item;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 判断技能是否可以释放
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static bool skill_AllTheBool(int type)
    {
        for (int i = 0; i < PadGameVariable.eliminateDataList.Count; i++)
        {
            eliminateData temData = PadGameVariable.eliminateDataList[i];
            // A skill is ready when any single match entry of that type has a combo of at least 5.
            // Separate entries of the same type are not added together.
            if (temData.TypeId == type && temData.ComboNum >= 5)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 加血，白色
    /// </summary>
    public static void addHp()
    {
        int healTotal = 0;
        for (int i = 0; i < PadGameVariable.eliminateDataList.Count; i++)
        {
            eliminateData temData = PadGameVariable.eliminateDataList[i];
            // Bead rows are looked up by 30000 plus the match TypeId. Only rows with heroid 0
            // count as healing beads.
            DBPadbead itData = DBPadbead.Get(30000 + temData.TypeId);

            if (itData.heroid == 0)
            {
                // Example: two healing entries with combos 3 and 4 and a heal of 10 give 70. With
                // health 80 and maxHp 100, health becomes 100.
                int healNum = (temData.ComboNum * itData.heal);
                healTotal += healNum;
            }
        }
        if (healTotal > 0)
        {
            // Health is capped at maxHp. The UI still receives the full amount healTotal, not the amount
            // actually applied.
            if (PadGameVariable.health + healTotal < PadGameVariable.maxHp)
            {
                PadGameVariable.health += healTotal;
            }
            else
            {
                PadGameVariable.health = PadGameVariable.maxHp;
            }

            gameManagerUI UIbattle = UnityEngine.Object.FindObjectOfType<gameManagerUI>();
            if (UIbattle != null)
            {
                UIbattle.addBloodFill(healTotal);
            }

            Log.log("增加血量" + healTotal);

        }

    }

    /// <summary>
    /// 伤害计算公式
    /// </summary>
    /// <returns></returns>
    public static float attackData(UnitStats attackOwner, UnitStats attackReceiver, int skillId)
    {
        // Both units' card rows and level-specific attribute rows are needed. Attack comes from
        // the attacker's attribute row, physical defense from the receiver's.
        DBInfocardnew hero_atten = DBInfocardnew.Get(attackOwner.heroId);//主角配置数据
        DBInfocardatt hero_atten_att = hero_att(attackOwner.heroId, attackOwner.level);//主角属性表
        DBInfocardnew hero_defense = DBInfocardnew.Get(attackReceiver.heroId);//主角配置数据
        DBInfocardatt hero_defense_att = hero_att(attackReceiver.heroId, attackReceiver.level);//主角属性表

        string[] skillList = hero_atten.skill.Split('|');

        DBInfoskill infoskill = DBInfoskill.Get(skillId);
        // damage1 is a percentage, so 150 gives 1.5.
        float damage1 = infoskill.damage1 / 100f;
        int hurtType = infoskill.hurtType;

        int attackData = 0;
        attackData = hero_atten_att.attack;

        int defenseData = 0;
        defenseData = hero_defense_att.phyDef;

        // heroType 1 uses the match results to scale damage, heroType 2 uses the plain formula,
        // and any other type deals 0.
        if (attackOwner.heroType == 1)
        {
            float r2 = 0;
            switch (skillId)
            {
                case 102:

                case 202:

                case 302:

                case 402:

                case 502:

                case 602:

                case 702:
                    // When attack times the skill ratio does not exceed defense, damage becomes a
                    // small ratio instead. Example: attack 100, ratio 1.5, defense 200 gives
                    // 150/200*4 = 3. With defense 50 it gives 150-50 = 100.
                    if (attackData * damage1 - defenseData <= 0)
                    {
                        r2 = attackData * damage1 / defenseData * 4;
                    }
                    else
                    {
                        r2 = (attackData * damage1 - defenseData) * 1;
                    }
                    break;

                default:
                    // Adds up the combos of entries with at least 3 beads whose TypeId is the
                    // attacker's heroId. An attacker whose bead row has heroid 0 deals 0 right
                    // away.
                    int comnuCount = 0;
                    for (int i = 0; i < PadGameVariable.eliminateDataList.Count; i++)
                    {
                        eliminateData temData = PadGameVariable.eliminateDataList[i];
                        if (temData.ComboNum >= 3)
                        {
                            DBPadbead infoBead = padGameSet.getpad_bead(attackOwner.heroId);
                            if (infoBead.heroid == 0)
                            {
                                return 0f;
                            }

                            if (temData.TypeId == attackOwner.heroId)
                            {
                                comnuCount += temData.ComboNum;
                            }
                        }
                    }

                    // Each bead beyond 3 adds 25%: a combo total of 3 gives 1.0 and 5 gives 1.5. A
                    // total of 0 gives 0.25.
                    float ScopeAttack = (comnuCount - 3) * 0.25f + 1;
                    // Each match entry beyond the first adds 25% (3 entries give 1.5) and is
                    // applied only when damage beats defense. Example: attack 100, scope 1.5,
                    // ratio 1.0, defense 50 gives (150-50)*1.5 = 150.
                    float specialAttackProportion = (PadGameVariable.eliminateDataList.Count - 1) * 0.25f + 1;

                    //最终伤害=（主动攻击力 * 范围攻击系数 *主动伤害比例-目标防御力）*专攻特攻倍率
                    if (attackData * ScopeAttack * damage1 - defenseData <= 0)
                    {
                        r2 += (attackData * ScopeAttack * damage1 / defenseData * 4);
                    }
                    else
                    {
                        r2 += ((attackData * ScopeAttack * damage1 - defenseData) * specialAttackProportion);
                    }
                    break;

            }

            // With no match entries the switch has still run (the default branch with a combo
            // total of 0, so scope 0.25 and multiplier 0.75). This plain attack-minus-defense
            // term, which can be negative, is added to that result.
            if (PadGameVariable.eliminateDataList.Count == 0)
            {
                r2 += (attackData * damage1 - defenseData);
                Log.log("单次攻击" + attackData + "^^^^" + damage1 + "^^^^^^^^^" + defenseData);
            }


            // Counter rule: damage doubles when the attacker's restraint equals the receiver's
            // arms, and halves when its berestraint does. The first check wins if both match.
            if (hero_atten.restraint == hero_defense.arms)
            {
                r2 *= 2;
            }
            else if (hero_atten.berestraint == hero_defense.arms)
            {
                r2 /= 2;
            }

            return r2;

        }
        else if (attackOwner.heroType == 2)
        {

            float r2 = 0;
            // Same ratio-or-difference formula as the single-skill case, without any match
            // scaling.
            if (attackData * damage1 - defenseData <= 0)
            {
                r2 = (attackData * damage1 / defenseData * 4);
            }
            else
            {
                r2 = ((attackData * damage1 - defenseData) * 1);
            }

            if (hero_atten.restraint == hero_defense.arms)
            {
                r2 *= 2;
            }
            else if (hero_atten.berestraint == hero_defense.arms)
            {
                r2 /= 2;
            }
            Log.log("id=" + hero_atten.id + "攻击伤害=" + attackData + "防御" + defenseData + "伤害值" + r2);
            return r2;

        }

        return 0f;

    }


    /// <summary>
    /// 判断英雄攻击是否相克
    /// </summary>
    /// <param name="attackOwner"></param>
    /// <param name="attackReceiver"></param>
    /// <returns></returns>
    public static int restraint(UnitStats attackOwner, UnitStats attackReceiver)
    {

        DBInfocardnew hero_atten = DBInfocardnew.Get(attackOwner.heroId);//主角配置数据
        DBInfocardatt hero_atten_att = hero_att(attackOwner.heroId, attackOwner.level);//主角属性表
        DBInfocardnew hero_defense = DBInfocardnew.Get(attackReceiver.heroId);//主角配置数据
        DBInfocardatt hero_defense_att = hero_att(attackReceiver.heroId, attackReceiver.level);//主角属性表

        // Uses the same comparison as attackData: 1 when the attacker counters the receiver, 2
        // when it is countered, and 0 otherwise.
        if (hero_atten.restraint == hero_defense.arms)
        {
            return 1;
        }
        else if (hero_atten.berestraint == hero_defense.arms)
        {
            return 2;
        }
        return 0;
    }


    /// <summary>
    /// 保存消除的颜色
    /// </summary>
    /// <param name="type"></param>
    public static void addEliminateEnergy(int _type, int _num)
    {
        DBPadbead infoBead = DBPadbead.Get(30000 + _type);


        // Energy builds up per bead type across calls until setEliminateEnergyValue spends it.
        if (PadGameVariable.eliminateEnergyList.ContainsKey(_type))
        {
            PadGameVariable.eliminateEnergyList[_type] += _num;
        }
        else
        {
            PadGameVariable.eliminateEnergyList.Add(_type, _num);
        }

    }

    /// <summary>
    /// 获得消除能量的数
    /// </summary>
    public static int getIdEliminateEnergyNum(int _type)
    {
        int num = 0;
        // A type that has never been added reads as 0.
        if (PadGameVariable.eliminateEnergyList.ContainsKey(_type))
        {
            num = PadGameVariable.eliminateEnergyList[_type];
        }
        return num;
    }

    /// <summary>
    /// 设置能量的数，完成一次技能值
    /// </summary>
    public static void setEliminateEnergyValue(int _type, int _num)
    {
        if (PadGameVariable.eliminateEnergyList.ContainsKey(_type))
        {
            // Spending is floored at 0: 7 minus 5 leaves 2, and 3 minus 5 leaves 0. A type with no
            // entry is left untouched and no entry is created for it.
            PadGameVariable.eliminateEnergyList[_type] -= _num;
            if (PadGameVariable.eliminateEnergyList[_type] <= 0)
            {
                PadGameVariable.eliminateEnergyList[_type] = 0;
            }
        }
    }

    /// <summary>
    /// 获取珠子的方位
    /// </summary>
    /// <returns></returns>
    public static Vector3 getComboVector(List<GameSweet> matchList)
    {
        Vector3 vector3 = new Vector3(0, 0, 0);
        // The list must not be empty, because the indexer throws. An even count uses the middle
        // pair: a count of 4 gives centerNum 2 and compares elements 1 and 2.
        if (matchList.Count % 2 == 0)
        {
            var centerNum = matchList.Count / 2;

            // Same X means the pair is vertical, so the point sits 0.5 below element centerNum-1.
            // Same Y means horizontal, so it sits 0.5 to the right. If neither holds, the zero
            // vector is returned.
            if (matchList[centerNum].X == matchList[centerNum - 1].X)
            {
                vector3 = new Vector3(matchList[centerNum - 1].GetComponent<RectTransform>().position.x, matchList[centerNum - 1].GetComponent<RectTransform>().position.y - 0.5f, 0);
            }
            else if (matchList[centerNum].Y == matchList[centerNum - 1].Y)
            {
                vector3 = new Vector3(matchList[centerNum - 1].GetComponent<RectTransform>().position.x + 0.5f, matchList[centerNum - 1].GetComponent<RectTransform>().position.y, 0);
            }
            return vector3;
        }
        else
        {
            // An odd count uses the exact middle element: a count of 3 gives element 1, and its
            // world position is returned as is.
            var centerNum = matchList.Count / 2;

            vector3 = matchList[centerNum].GetComponent<RectTransform>().position;

            return vector3;
        }
    }
    
    /// <summary>
    /// 获取颜色type
    /// </summary>
    public static WW.colorType setbeadColorType(int type)
    {
        // Types 1–6 map to specific colors. Any other value, including 0 and negatives, gives
        // White.
        if (type == 1)
        {
            return colorType.Blue;
        }
        if (type == 2)
        {
            return colorType.Yellow;
        }
        if (type == 3)
        {
            return colorType.Purple;
        }
        if (type == 4)
        {
            return colorType.pink_1;
        }
        if (type == 5)
        {
            return colorType.Green;
        }
        if (type == 6)
        {
            return colorType.Red;
        }
        else
        {
            return colorType.White;
        }
    }

    public static string setbeadColorString(int type)
    {
        // Returns the same string for every type, so setComboColot applies one tint whatever type
        // it is given.
        return "27ffff";
    }


    /// <summary>
    /// combo颜色
    /// </summary>
    public static string setComboColorString(int type)
    {
        // Types 2 and 6 share a string, and any type outside 1–6 falls back to the same string as
        // type 1.
        if (type == 1)
        {
            return "27ffff";
        }
        if (type == 2)
        {
            return "ff4d44";
        }
        if (type == 3)
        {
            return "34e233";
        }
        if (type == 4)
        {
            return "f0f202";
        }
        if (type == 5)
        {
            return "ff5eff";
        }
        if (type == 6)
        {
            return "ff4d44";
        }
        else
        {
            return "27ffff";
        }
    }

    /// <summary>
    /// 根据兵种类型采用对应的图片
    /// </summary>
    public static void setEnemyModelColor(GameObject itgame)
    {
        // The model's child object is chosen by the card's arms value. Transform.Find returns null
        // when that child is missing, so the model must contain the expected child name.
        DBInfocardnew hero_atten = DBInfocardnew.Get(itgame.GetComponent<UnitStats>().heroId);
        //获取兵种类型
        if (hero_atten.arms == 4)
        {
            setTankeModelTexture(itgame);
        }
        else if (hero_atten.arms == 2)
        {
            // Reading Renderer.material gives this renderer its own material instance, so only
            // this model is retextured. Resources.Load with "as Texture2D" yields null if the
            // asset is missing or has another type.
            Renderer render = itgame.transform.Find("huopao").GetComponent<Renderer>();
            render.material.mainTexture = Resources.Load("material/huopao_H") as Texture2D;
        }
        else if (hero_atten.arms == 3)
        {
            Renderer render = itgame.transform.Find("jipuche").GetComponent<Renderer>();
            render.material.mainTexture = Resources.Load("material/jipuche_H") as Texture2D;
        }
        else if (hero_atten.arms == 5)
        {
            Renderer render = itgame.transform.Find("zsj").GetComponent<Renderer>();
            render.material.mainTexture = Resources.Load("material/zhishengji_H") as Texture2D;
        }
        else
        {
            Renderer render = itgame.transform.Find("Mofei").GetComponent<Renderer>();
            render.material.mainTexture = Resources.Load("material/mofei_yellow") as Texture2D;
        }

    }

    /// <summary>
    /// 敌人坦克皮肤
    /// </summary>
    /// <param name="itgame"></param>
    public static void setTankeModelTexture(GameObject itgame)
    {
        // The tank mesh needs at least two materials: slot 0 gets the body texture and slot 1 the
        // second texture.
        SkinnedMeshRenderer render = itgame.transform.Find("Object031").GetComponent<SkinnedMeshRenderer>();

        render.materials[0].mainTexture = Resources.Load("material/tank_H") as Texture2D;
        render.materials[1].mainTexture = Resources.Load("material/tankshou_H") as Texture2D;
    }

    /// <summary>
    /// combo颜色
    /// </summary>
    public static void setComboColot(GameObject itgame, int type)
    {
        MeshRenderer[] renderList = itgame.transform.GetComponentsInChildren<MeshRenderer>();

        foreach (var item in renderList)
        {
            foreach (Material itemMetrail in item.materials)
            {
                // The hex string is converted once per material. Because setbeadColorString
                // ignores the type, the color is the same each time.
                Color temColor = GameColor.HexToColor(padGameSet.setbeadColorString(type));
                // Only the RGB parts are replaced; the material's existing alpha from its main
                // color is kept.
                itemMetrail.SetColor("Tint Color", new Color(temColor.r, temColor.g, temColor.b, itemMetrail.color.a));
            }
        }
    }


    /// <summary>
    /// 计数
    /// </summary>
    /// <param name="skillList"></param>
    /// <param name="denxt"></param>
    /// <returns></returns>
    public static int setInCount(string[] skillList, int denxt)
    {
        int i = 0;
        // Counts entries from index denxt up to and including the first nonzero one. For example,
        // {"0","0","3"} from 0 gives 3. All zeros give the number of remaining entries, and a
        // start past the end gives 0.
        for (int j = denxt; j < skillList.Length; j++)
        {
            i++;
            if (int.Parse(skillList[j]) != 0)
            {
                return i;
            }
        }
        return i;
    }

    /// <summary>
    /// 初始化选中状态
    /// </summary>
    public static void initSelectedBool(GameObject it)
    {
        // Unity's overloaded equality treats a destroyed object as null, so a destroyed previous
        // selection is skipped. Passing the already selected object calls nothing.
        if (infoSelectedGame != null && infoSelectedGame != it)
        {
            infoSelectedGame.GetComponent<UnitStats>().setSelectedBoolBool();
        }
        infoSelectedGame = it;
    }


    public static void initHeroItemBool(GameObject it)
    {
        // The previous item is always set back to not chosen, even when it is the same object
        // being passed again.
        if (infoHeroItemGame != null)
        {
            heroItem item = infoHeroItemGame.GetComponent<heroItem>();
            if (item != null)
            {
                item.chooseGameBool(false);
            }
        }
        infoHeroItemGame = it;
    }



    /// <summary>
    /// 地形计算
    /// </summary>
    /// <param name="posStr"></param>
    /// <returns></returns>
    public static Vector3 strReturnVector(string posStr)
    {

        // Empty parts are dropped, so "1||2|3" still gives (1, 2, 3). Fewer than three numbers
        // makes the indexing throw.
        float[] translist = UtilTools.splitFloats(posStr, '|', StringSplitOptions.RemoveEmptyEntries);
        return new Vector3(translist[0], translist[1], translist[2]);
    }


    public static void httpBug()
    {
        // FindObjectOfType searches only active objects. When none is found the call does nothing.
        StartGame start = UnityEngine.Object.FindObjectOfType<StartGame>();
        if (start != null)
        {
            start.LoginBug();
        }
    }

    public static void combNumStatistical(int comb)
    {
        // Combos 1 to 10 send events 109 to 118 (combo plus 108), and any combo above 10 sends
        // 119. Zero or negative combos send nothing.
        if(comb ==1)
        {
            SdkManager.Instance.CountUmeng(109);
        }
        else if(comb ==2)
        {
            SdkManager.Instance.CountUmeng(110);
        }
        else if(comb ==3)
        {
            SdkManager.Instance.CountUmeng(111);
        }
        else if(comb ==4)
        {
            SdkManager.Instance.CountUmeng(112);
        }
        else if (comb == 5)
        {
            SdkManager.Instance.CountUmeng(113);
        }
        else if (comb == 6)
        {
            SdkManager.Instance.CountUmeng(114);
        }
        else if (comb == 7)
        {
            SdkManager.Instance.CountUmeng(115);
        }
        else if (comb == 8)
        {
            SdkManager.Instance.CountUmeng(116);
        }
        else if (comb == 9)
        {
            SdkManager.Instance.CountUmeng(117);
        }
        else if (comb == 10)
        {
            SdkManager.Instance.CountUmeng(118);
        }
        else if(comb>10)
        {
            SdkManager.Instance.CountUmeng(119);
        }
    }

    public static void roundCountStatistical(int roundCount)
    {
        // Checkpoints 91001, 91002 and any id outside 91003–91018 report nothing. Every other
        // checkpoint sends one of four consecutive events.
        switch (PadGameVariable.checkpointId)
        {
            case 91001:
            case 91002:
                break;

            // Buckets are under 5, 5–7, 8–11 and 12 or more, so the event is 130 + 4 × (checkpoint
            // − 91003) + bucket. Example: checkpoint 91005 with 9 rounds gives 138 + 2 = 140.
            case 91003:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(130);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(131);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(132);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(133);
                }
                break;

            case 91004:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(134);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(135);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(136);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(137);
                }
                break;

            case 91005:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(138);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(139);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(140);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(141);
                }
                break;

            case 91006:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(142);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(143);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(144);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(145);
                }
                break;

            case 91007:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(146);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(147);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(148);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(149);
                }
                break;

            case 91008:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(150);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(151);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(152);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(153);
                }
                break;
            case 91009:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(154);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(155);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(156);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(157);
                }
                break;
            case 91010:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(158);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(159);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(160);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(161);
                }
                break;
            case 91011:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(162);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(163);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(164);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(165);
                }
                break;
            case 91012:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(166);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(167);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(168);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(169);
                }
                break;
            case 91013:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(170);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(171);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(172);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(173);
                }
                break;
            case 91014:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(174);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(175);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(176);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(177);
                }
                break;
            case 91015:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(178);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(179);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(180);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(181);
                }
                break;
            case 91016:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(182);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(183);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(184);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(185);
                }
                break;
            case 91017:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(186);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(187);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(188);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(189);
                }
                break;
            case 91018:
                if (roundCount < 5)
                {
                    SdkManager.Instance.CountUmeng(190);
                }
                else if (roundCount >= 5 && roundCount < 8)
                {
                    SdkManager.Instance.CountUmeng(191);
                }
                else if (roundCount >= 8 && roundCount < 12)
                {
                    SdkManager.Instance.CountUmeng(192);
                }
                else if (roundCount >= 12)
                {
                    SdkManager.Instance.CountUmeng(193);
                }
                break;
        }
    }


    /// <summary>
    /// 登陆天数算法
    /// </summary>
    /// <param name="daytime"></param>
    public static void danqianday(long daytime)
    {
        // The current server time, converted from seconds to a DateTime, is one end of the day
        // count.
        System.DateTime currentTime = WW.UtilTime.ConvertIntDatetimeBySec(GameVariable.getServerCurrentDate());

        Log.error("年" + currentTime.Year + "月" + currentTime.Month + "日" + currentTime.Day + "时" + currentTime.Hour + "分" + currentTime.Minute + "秒" + currentTime.Second);
        // The start timestamp is divided by 1000, so it must be given in milliseconds while the
        // server time is in seconds.
        System.DateTime jiaobantime = WW.UtilTime.ConvertIntDatetimeBySec(daytime / 1000);
        // Only calendar dates count, not time of day, and adding 1 means a start date equal to
        // today gives day 1.
        PadGameVariable.logintday = padGameSet.thisDayCount(jiaobantime.Year, jiaobantime.Month, jiaobantime.Day, currentTime.Year, currentTime.Month, currentTime.Day) + 1;
    }

    //获取两个日期之间间隔的天数函数
    //获取当前年份的天数
    public static int getDaysInYear(int year, int month, int day)
    {
        // Returns the day of the year, with 1 January giving 1. For example, 1 March in a leap
        // year gives 31 + 29 + 1 = 61.
        int daysNum = day;//当前这一年头上已经度过的天数
        int[] dayOfMonth = { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        //判断当前年份是否是闰年
        if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0)
        {
            dayOfMonth[1] = 29;
        }
        else
        {
            dayOfMonth[1] = 28;
        }
        //记录当前头上已过的天数
        for (int i = 0; i < month - 1; i++)
        {
            daysNum += dayOfMonth[i];
        }
        //返回当年已过的天数
        return daysNum;
    }//获取两个年份之间的天数 	
    /// <summary>
    /// Counts only the whole years strictly between the two years. For example, 2019 and 2021 give
    /// 366 for 2020, and adjacent or equal years give 0.
    /// </summary>
    public static int getDaysByYear(int year1, int year2)
    {
        int days = 0;
        //累加两个年份之间的天数
        for (int i = year1 + 1; i < year2; i++)
        {
            if ((i % 4 == 0 && i % 100 != 0) || (i % 400 == 0))
            {
                days += 366;
            }
            else
            {
                days += 365;
            }
        }
        return days;
    }

    //计算每一年剩余的天数
    public static int remainDays(int year, int days)
    {
        int leftDays;
        // Days left after the given day of the year. Day 365 of a common year leaves 0, and day 1
        // of a leap year leaves 365.
        if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0)
        {
            leftDays = 366 - days;
        }
        else
        {
            leftDays = 365 - days;
        }

        return leftDays;
    }

    /// <summary>
    /// Builds the gap from three parts: days left in the first year, whole years between, and day
    /// of year in the second. For 31 Dec 2019 to 2 Jan 2020 that is 0 + 0 + 2 = 2.
    /// </summary>
    public static int thisDayCount(int year1, int month1, int day1, int year2, int month2, int day2)
    {
        int daysNumCount = 0;
        int year1Days = 0;
        int year2Days = 0;

        year1Days = getDaysInYear(year1, month1, day1);
        daysNumCount += remainDays(year1, year1Days);//计算第一年剩余的天数

        year2Days = getDaysInYear(year2, month2, day2);//计算第二年已经度过的天数	
        // Within one year the result is just the difference of the two day-of-year values, so a
        // second date earlier than the first gives a negative number.
        if (year1 == year2)
        {
            daysNumCount = year2Days - year1Days;
        }
        else
        {
            daysNumCount += getDaysByYear(year1, year2);
            daysNumCount += year2Days;
        }
        return daysNumCount;
    }
}
