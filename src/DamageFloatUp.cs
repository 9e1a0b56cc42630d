using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floating number of the battle screen (pooled "ui/bloodText"): damage and healing on the team's
/// health bar, and the damage a hero colour will deal this turn, shown at its skill slot while
/// groups are cleared (init_3, then initJia for each more group of that colour, then initComb for
/// the combo bonus).
/// </summary>
public class DamageFloatUp : MonoBehaviour
{
    public float showTime = 1f;
    public float riseSpeed = 0.5f;

    private Text text;
    private float timeLeft;
    private bool rising;
    private int typeId;
    private int attack;
    private float damage;

    private Text label()
    {
        if (text == null)
        {
            text = GetComponent<Text>();
        }
        return text;
    }

    private void show(GameObject target, string str, Color color, bool rise)
    {
        if (target != null)
        {
            transform.position = target.transform.position;
        }
        label().text = str;
        label().color = color;
        rising = rise;
        timeLeft = showTime;
    }

    /// <summary>Damage the team takes.</summary>
    public void init(GameObject target, string num)
    {
        show(target, "-" + num, Color.red, true);
    }

    /// <summary>Damage of a single hit on the team.</summary>
    public void initNum(GameObject target, string num)
    {
        show(target, "-" + num, Color.red, true);
    }

    /// <summary>Healing of the team (num carries its "+").</summary>
    public void init_2(GameObject target, string num)
    {
        show(target, num, Color.green, true);
    }

    /// <summary>
    /// The first group of a colour this turn: shows num at the slot and keeps the hero's attack
    /// for the next groups. It stays until gameManagerUI.delDamage removes it.
    /// </summary>
    public void init_3(GameObject target, string num, int _typeId, int _attack)
    {
        typeId = _typeId;
        attack = _attack;
        float.TryParse(num.TrimStart('+'), out damage);
        label().text = num;
        label().color = Color.white;
        rising = false;
        timeLeft = 0;
    }

    /// <summary>
    /// One more group of num orbs of the colour: its damage (the hero's attack times 1 + 0.25 per
    /// orb beyond 3, times the colour skill's damage1 / 100, as gameManagerUI.setenergymacthDamage
    /// counts the first group) is added.
    /// </summary>
    public void initJia(GameObject target, int _typeId, int num)
    {
        DBInfoskill skill = DBInfoskill.Get(_typeId * 100 + 1);
        float scope = (num - 3) * 0.25f + 1f;
        damage += attack * scope * (skill.damage1 / 100f);
        label().text = "+" + damage.ToString("F0");
    }

    /// <summary>
    /// The combo bonus of the turn: 0.25 more per cleared group beyond the first (the factor
    /// padGameSet.attackData uses).
    /// </summary>
    public void initComb(GameObject target, int _typeId)
    {
        float combo = (PadGameVariable.eliminateDataList.Count - 1) * 0.25f + 1f;
        label().text = "+" + (damage * combo).ToString("F0");
    }

    private void Update()
    {
        if (timeLeft <= 0)
        {
            return;
        }
        if (rising)
        {
            transform.position += new Vector3(0f, riseSpeed * Time.deltaTime, 0f);
        }
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0)
        {
            dianPrefabPool.GetInstance().RecycleObj(gameObject);
        }
    }
}
