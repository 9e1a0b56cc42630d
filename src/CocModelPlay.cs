/*
 * Plays clips on the GameObject's legacy Animation component and, during story fights, reports
 * when a small monster stands inside the blade's rectangle. Update copies Hp from the
 * Data_fightObj passed to InitdataObj, so InitdataObj has to be called before the first Update
 * runs. The rectangle is built once, on the first Update after FightPreLoad.Instance.listDaoda
 * becomes non-empty, from its first four values read as x, z, x, z. Every play helper goes through
 * play(string), which looks up the Animation component on each call.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;

public class CocModelPlay : MonoBehaviour {

    List<float> list = new List<float>();

    /// <summary>
    /// Filled from the GameObject's name in Start. A name that is not a number leaves it 0, which
    /// still passes the small-monster check below.
    /// </summary>
    int nameInt;

    string nameGO = "msg_0001";

    [SerializeField]
    int HP;
    WW.Data_fightObj _dataObj;

    #region ghost相关
    // 刀的碰撞范围
    float min_x;
    float max_x;
    float min_z;
    float max_z;
    void Start() {
        int.TryParse(this.gameObject.name, out nameInt);
    }
    #region 初始化数据源
    public void InitdataObj(WW.Data_fightObj _fightObj) {

        _dataObj = _fightObj;
    }

    #endregion

    public void Update() {
        HP= _dataObj.Hp;

        if (list.Count == 0 && FightPreLoad.Instance.listDaoda.Count != 0)
        {
            list = FightPreLoad.Instance.listDaoda;

            // Example: stored values 5, 2, 1, 8 give x in [1, 5] and z in [2, 8], whichever corner
            // was stored first.
            min_x = Mathf.Min(list[0], list[2]);
            max_x = Mathf.Max(list[0], list[2]);
            min_z = Mathf.Min(list[1], list[3]);
            max_z = Mathf.Max(list[1], list[3]);
        }
        if (GameVariable.storyFight)//剧情战斗中
        {
            if (nameInt<10000 && this.transform.localPosition.x >= min_x && this.transform.localPosition.x <= max_x && this.transform.localPosition.z >= min_z && this.transform.localPosition.z <= max_z)//小怪碰刀
            {
                FightPreLoad.Instance.daodaWeiZhi = true;
            }
        }
    }
    #endregion

    public void initName(string str) {
        nameGO = str;
    }

    public void go() {
        string str = "";
        str = "attack_1";
        play(str);
        playReady();
    }
    /// <summary>
    /// Random.Range on ints excludes the upper bound, so num is 1 to 99. Fifty of those values play
    /// the attack and 49 play stand.
    /// </summary>
    void play() {
        int num = UnityEngine.Random.Range(1,100);
        if (num <= 50) {
            playAttack();
        }else if (num>50) {
            playReady();
        }
    }




    public void playAttack() {
        string str = "";
        str = "attack_1";
        play(str);
    }
    public void play(string name) {
        gameObject.GetComponent<UnityEngine.Animation>().Play(name);
    }
    public void animationSpeed(string name, float _speed) {
        gameObject.GetComponent<UnityEngine.Animation>()[name].speed = _speed;
    }
    public void playAttack2() {
        string str = "";
        str = "attack_2";
        play(str);
    }

    public void playReady() {

        play("stand");

    }
    public void playStand() {

        play("stand");

    }
    public void playRun() {
        play("run");

    }
    public void playBroken() {
        play("broken");

    }
}
