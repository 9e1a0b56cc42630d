/*
 * Runs a wave-based turn battle: Start reads the chapter record for PadGameVariable.checkpointId,
 * and initialBattle spawns heroes and the first enemy wave under mapPos. Each round,
 * startRoundInit queues qualifying heroes in battleUnits and sends each through ToBattle,
 * FindTarget and LaunchAttack to theTriggerSkill, which hands off to per-hero skill classes or to
 * a default attack. Units report back through WaitForRunBack or WaitForRunBack_2. When the heroes'
 * queue empties, startRoundInit_2 sends the enemies in; when theirs empties, player control
 * returns. RunBackEnd, called throughout, detects a cleared wave or zero health, then either
 * spawns the next wave and sets isMapRunning so Update scrolls the map, or calls endGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using QUAVIRA;

/// <summary>
/// Scene controller reached through the static _instance. State here is shared between DTime
/// callbacks, coroutines and Update, so most methods re-read units by tag rather than trusting the
/// cached arrays. battleUnits works as the queue of units that have not yet reported back in the
/// current phase. An empty queue both ends a phase and cancels actions that are still pending.
/// </summary>
public class BattleTurnSystem : MonoBehaviour
{
    //单例BattleTurnSystem
    public static BattleTurnSystem _instance;
    //参与当前回合战斗的单位列表
    public List<GameObject> battleUnits;
    /// <summary>
    /// Units per second, scaled by Time.deltaTime in Update for both the units and the map; at 60
    /// fps a unit moves 3 × 1/60 = 0.05 per frame.
    /// </summary>
    private float unitMoveSpeed = 3.0f;//移动速度
    /// <summary>
    /// Snapshots filled by FindGameObjectsWithTag; each lookup replaces the whole array, so entries
    /// reflect the moment of the last refresh only.
    /// </summary>
    private GameObject[] playerUnits;
    private GameObject[] enemyUnits;
    private GameObject[] remainingEnemyUnits;
    private GameObject[] remainingPlayerUnits;
    private GameObject currentActUnit;
    /// <summary>
    /// Assigned only when an enemy picks its random hero target in FindTarget; hero actors keep
    /// their target in a local.
    /// </summary>
    public GameObject currentActUnitTarget;
    public bool isWaitForPlayerToChooseSkill;
    public bool isWaitForPlayerToChooseTarget;
    private Ray  targetChooseRay;
    private RaycastHit targetHit;
    /// <summary>
    /// These three are recorded by RunToTarget when a unit that does not attack in place is given a
    /// target.
    /// </summary>
    private Vector3 currentActUnitInitialPosition;
    private Quaternion currentActUnitInitialRotation;
    private Vector3 currentActUnitTargetPosition;
    public bool isUnitRunningToTarget;//行动单位是否正在向目标移动
    public bool isUnitRunningBack;//行动单位是否正在回到初始位置
    /// <summary>
    /// True from the delayed wave spawn in RunBackEnd until Update finds the map within 0.2 of its
    /// stop point. While it is true, a finished hero phase does not start the enemy phase, and
    /// WaitForRunBack_2 does not advance waveroundCount.
    /// </summary>
    public bool isMapRunning;//地图是否正在滚动

    /// <summary>
    /// In Update this holds the distance from the map's local position to the stop point of the
    /// current wave; it keeps its old value when wave is neither 1 nor 2.
    /// </summary>
    private float distanceToTarget;//行动单位与目标之间的距离
    private float distanceToInitial;//行动单位与初始位置之间的距离
    private Vector3 currentactUnitStopPosition;//行动单位停止的位置
    public string attackTypeName;
    public float attackDamageMultiplier;//伤害倍率
    public float attackData;//伤害数值
    public GameObject bloodText;
    public GameObject partical_show;
    private GameObject thisPartical;
    public GameObject thisMap;
    /// <summary>
    /// Latch so a cleared wave is processed once even though RunBackEnd is called many times per
    /// turn. RunBackEnd clears it after advancing the wave, and creatEnemyUnits sets it back 3 s
    /// after it is called.
    /// </summary>
    private bool endBattle = true;//战斗结束状态
    public GameObject thisMap_2;
    public GameObject thisMaoTran;
    public Button startRoundButton;

    /// <summary>
    /// Z spacing between wave stops: wave 1 enemies are placed mapCha further along z, and Update
    /// stops the map at z = -44 + 5.22 = -38.78 for wave 1 and at -44 + 10.44 = -33.56 for wave 2.
    /// </summary>
    private float mapCha = 5.22f;//地图同步的滚動
    /// <summary>
    /// Zero-based wave index; creatEnemyUnits maps 0, 1 and 2 to the chapter's enemy1, enemy2 and
    /// enemy3 fields.
    /// </summary>
    private int wave;//派波次
    private DBInfochapter itinfo_chapter;
    /// <summary>
    /// Target picked by the player through setChooseTargetGame; getTargetGame uses it only while it
    /// is neither dead nor before-dead.
    /// </summary>
    private GameObject chooseTargetGame;
    /// <summary>
    /// Overwritten in Start by a scene lookup by name; every spawned hero and enemy is parented to
    /// it, so spawn positions are local to it.
    /// </summary>
    public GameObject mapPos;
    public GameObject daboazhaPos;

    public GameObject[] PlayerUnits
    {
        get { return playerUnits; }
        set { playerUnits = value; }
    }
    public GameObject[] RemainingEnemyUnits
    {
        get { return remainingEnemyUnits; }
        set { remainingEnemyUnits = value; }
    }
    public GameObject[] RemainingPlayerUnits
    {
        get { return remainingPlayerUnits; }
        set { remainingPlayerUnits = value; }
    }
    private void Awake()
    {
        // Assigned in Awake so that other scripts' Start calls can already reach this instance; if
        // two exist, the last to wake wins.
        _instance = this;
        // Empties the prefab pool before this scene spawns its own pooled effects.
        dianPrefabPool.GetInstance().clearGame();
    }
    // Use this for initialization
    void Start()
    {
           //读取关卡设置
        mapPos = GameObject.Find("mapPos");
        // The chapter record drives the whole battle: map placement, map type, enemy waves and the
        // number of waves.
        itinfo_chapter = DBInfochapter.Get(PadGameVariable.checkpointId);
        // The chapter stores position and angle as strings that padGameSet.strReturnVector turns
        // into vectors for mapPos.
        mapPos.transform.localPosition = padGameSet.strReturnVector(itinfo_chapter.classPos);
        mapPos.transform.localEulerAngles = padGameSet.strReturnVector(itinfo_chapter.classAngle);
       
        battleUnits = new List<GameObject>();
        //调用战斗初始化
        PadGameVariable.roundCount = 0;
        PadGameVariable.waveroundCount = 0;
        initialBattle();
        gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
        if (_gameManagerUI != null)
        {
            _gameManagerUI.setHeadImageFillList(true);
        }
        //特效的预加载
        effectPreloading();
    }

    /// <summary>
    /// Resets the battle flags, shows the map matching the chapter's mapType, spawns the heroes,
    /// and then spawns the wave at the current wave index (0 on the first call from Start).
    /// </summary>
    public void initialBattle()
    {
        //当前战斗设置是否已结束游戏
        PadGameVariable.gameOver = false;
        //当前在第几波位置
        PadGameVariable.battleroundCont = 1;
        // Used without a null check below for the skill buttons, unlike the guarded call at the
        // end of this method.
        gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
        _gameManagerUI.skill_murphy_killButtomSetfalse();

        itinfo_chapter = DBInfochapter.Get(PadGameVariable.checkpointId);
        //测试地图设定
        if (itinfo_chapter.mapType == 1)
        {
            // Only mapType 1 and 2 switch maps; any other value leaves both maps as they are in
            // the scene.
            thisMap.SetActive(true);
            thisMap_2.SetActive(false);
        }
        else if (itinfo_chapter.mapType == 2)
        {
            thisMap.SetActive(false);
            thisMap_2.SetActive(true);
        }
        // The formation is chosen by the total number of entries in heroDataList, while petIndex
        // advances only for heroes actually spawned, so spawned heroes take formation slots 0, 1,
        // 2… in dictionary order.
        DBFormation itinfo_formation = DBFormation.Get(PadGameVariable.heroDataList.Count);
        int[] petIds = UtilTools.splitInts(itinfo_chapter.soldiersId, '|');
        string[] heroPos = UtilTools.splitStrs(itinfo_formation.pos, '|');
        int petIndex = 0;//模型计数
        //生成玩家模型
        foreach (heroData item in PadGameVariable.heroDataList.Values)
        {
            // Only heroes whose IsTheBattle is 0 are spawned.
            if (item.IsTheBattle == 0)
            {
                int hero_id = item.Id;
                // Each formation slot is an "x#y#z" string; the three floats become the hero's
                // local position under mapPos.
                float[] vector = UtilTools.splitFloats(heroPos[petIndex], '#');
                DBInfocardnew itinfo_hero = DBInfocardnew.Get(hero_id);
                GameObject go_hero = GameAuxiliary.getPlayerfab("hero/" + itinfo_hero.model);
                go_hero.tag = "PlayerUnit";
                // The name carries the slot index; the tag PlayerUnit is what every later lookup
                // uses to find heroes.
                go_hero.name = "mofei__" + petIndex;
                go_hero.transform.parent = mapPos.transform;
                go_hero.transform.localPosition = new Vector3(vector[0], vector[1], vector[2]);
                go_hero.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                // modelScale is "x|y|z"; all three entries must be present or the indexing below
                // fails.
                float[] math = UtilTools.splitFloats(itinfo_hero.modelScale, '|');
                go_hero.transform.localScale = new Vector3(math[0], math[1], math[2]);
                int HeroLevel = 0;
                // Falls back to level 1 only when heroDataList has no entry keyed by the hero's
                // Id.
                if (PadGameVariable.heroDataList.ContainsKey(hero_id))
                {
                    HeroLevel = PadGameVariable.heroDataList[hero_id].Level;
                }
                else
                {
                    HeroLevel = 1;
                }
                petIndex++;
                // Heroes are initialised with side 1 and their own level, while enemies use side 2
                // and level 1. heroType is forced to 1 here, and the turn code branches on it to
                // tell heroes from enemies.
                go_hero.GetComponent<UnitStats>().init(1, itinfo_hero.id, HeroLevel);
                go_hero.GetComponent<UnitStats>().heroType = 1;
                // Enables the skill button for this hero at index id - 1.
                _gameManagerUI.skill_murphy_killButtomSetActive(itinfo_hero.id-1);
            }
        }
        //获取生成的玩方单位
        PlayerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
        //生成敌方模型
        creatEnemyUnits(wave);

        // Refreshes the blood fill once all heroes are spawned.
        if (_gameManagerUI != null)
        {
            _gameManagerUI.initBloodFill();
        }
    }

    /// <summary>
    /// Spawns enemy wave batch (0, 1 or 2) from the chapter record. Any other batch leaves the
    /// lists empty, so no enemy spawns, but the callback still sets addHero and reinitialises the
    /// battle UI. Spawning and the enemyUnits refresh happen inside the DTime callback.
    /// </summary>
    public void creatEnemyUnits(int batch)
    {
        itinfo_chapter = DBInfochapter.Get(PadGameVariable.checkpointId);
        string[] enemyStr = new string[] { };
        string[] enemyUnitsPos = new string[] { };
        if (batch == 0)
        {
            // Ids and positions are parallel "|" lists matched by index, so each id needs a
            // matching "x#y#z" position entry.
            enemyStr = itinfo_chapter.enemy1.Split('|');
            enemyUnitsPos = itinfo_chapter.enemy1Pos.Split('|');
        }
        else if (batch == 1)
        {
            enemyStr = itinfo_chapter.enemy2.Split('|');
            enemyUnitsPos = itinfo_chapter.enemy2Pos.Split('|');
        }
        else if (batch == 2)
        {
            enemyStr = itinfo_chapter.enemy3.Split('|');
            enemyUnitsPos = itinfo_chapter.enemy3Pos.Split('|');
        }


        DTime.ExecuteAfterSeconds(0, () => {
            for (int i = 0; i < enemyStr.Length; i++)
            {
                DBInfocardnew itinfo_soldier = DBInfocardnew.Get(int.Parse(enemyStr[i]));
                GameObject go_soldier = GameAuxiliary.getPlayerfab("hero/" + itinfo_soldier.model) ;
                go_soldier.tag = "EnemyUnit";
                string[] vector = enemyUnitsPos[i].Split('#');

                go_soldier.transform.parent = mapPos.transform;
                // Only batch 1 is shifted by mapCha along z; batches 0 and 2 use their positions
                // as given.
                if (batch == 1)
                {
                    go_soldier.transform.localPosition = new Vector3(float.Parse(vector[0]), float.Parse(vector[1]), float.Parse(vector[2]) + mapCha);
                }
                else
                {
                    go_soldier.transform.localPosition = new Vector3(float.Parse(vector[0]), float.Parse(vector[1]), float.Parse(vector[2]));
                }
                // Enemies are turned 180° around Y, while heroes keep a zero rotation.
                go_soldier.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                float[] math = UtilTools.splitFloats(itinfo_soldier.modelScale, '|');
                go_soldier.transform.localScale = new Vector3(math[0], math[1], math[2]);
                // Enemies always start at level 1 regardless of chapter.
                go_soldier.GetComponent<UnitStats>().init(2, itinfo_soldier.id, 1);
                // Renamed to "id" plus the card id after init; lookups rely on the EnemyUnit tag,
                // not on this name.
                go_soldier.gameObject.name = "id"+ itinfo_soldier.id;
                padGameSet.setEnemyModelColor(go_soldier);
            }

            //获取生成的敌方单位
            enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
            // The wave's units are in place, so the enemy phase may run again.
            PadGameVariable.addHero = true;
            // The battle UI is rebuilt once the wave exists so it can pick up the new enemies.
            BattleUIManager battleUIManager = GameObject.FindObjectOfType<BattleUIManager>();
            if (battleUIManager != null)
            {
                battleUIManager.init();
            }
            WW.Log.error(PadGameVariable.isTheBattle);
        }
        );

        // Re-arms RunBackEnd's wave-clear branch 3 s after the spawn is scheduled; until then, a
        // call with no enemies returns true without advancing again.
        DTime.ExecuteAfterSeconds(3f, () => {
            endBattle = true;
        }
      );
      
    }



    //战斗
    public void startRoundInit()
    {
        // Starts a hero round: counts it, refreshes the turn display and clears isTheBattle, which
        // is set back to true once the enemy phase ends.
        PadGameVariable.roundCount++;
        if (gameManagerUI._instance!=null)
        {
            gameManagerUI._instance.init_turnNum();
        }
        PadGameVariable.isTheBattle = false;
        PlayerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
        int battleUnits_i = 0;
        foreach (GameObject playerUnit in PlayerUnits)
        {
           
            // Only heroes that pass isHavaeliminateDataList join this round; the rest neither act
            // nor are waited for.
            if (padGameSet.isHavaeliminateDataList(playerUnit.GetComponent<UnitStats>().heroId))
            {
                battleUnits.Add(playerUnit);
                // Heroes act 0.2 s apart; with three queued heroes the calls run at 0, 0.2 and 0.4
                // s. Each callback gives up if the queue was cleared meanwhile, as RunBackEnd does
                // when a wave ends.
                DTime.ExecuteAfterSeconds(0.2f* battleUnits_i, () => {
                    if (battleUnits.Count == 0)
                    {
                        return;
                    }
                    ToBattle(playerUnit,PadGameVariable.battleroundCont);
                }
                );
                battleUnits_i++;
            }  
        }
        //理论上不用   有我方单位加入战斗满足不了就不用执行这个函数了
        
        if (battleUnits.Count == 0)
        {
            // With no qualifying hero, nothing would ever report back, so the enemy phase starts
            // at once.
            startRoundInit_2();
        }
       
    }
    /// <summary>
    /// Enemy phase. It returns early while addHero is false, which is the window between a cleared
    /// wave and the spawn of the next one.
    /// </summary>
    public void startRoundInit_2()
    {
        if (!PadGameVariable.addHero)
        {
            return;
        }
        WW.Log.error("开始回合战斗");
        enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
        // Called for its side effects on a cleared wave or zero health; its result is not checked
        // here.
        RunBackEnd();
        //敌方单位进场攻击
        if (padnovice.havaNoviceType(17) != 1)
        {
            // Every enemy is queued and acts at once without staggering. Adding before calling
            // ToBattle keeps the queue non-empty for its guard.
            foreach (GameObject enemyUnit in enemyUnits)
            {
                battleUnits.Add(enemyUnit);
                ToBattle(enemyUnit, PadGameVariable.battleroundCont);
            }
        }
        else if (padnovice.havaNoviceType(17) == 1)
        {
            // While tutorial step 17 reports 1, a tutorial view is shown instead of any enemy
            // acting.
            noviceView._instance.enemyAttackViewShow(true);
        }
    }

    //开始战斗
    public void ToBattle(GameObject _currentActUnit,int battleroundContNum)
    {
        // An empty queue means the phase was cancelled, so pending actions stop here.
        if (battleUnits.Count == 0)
        {
            return;
        }
        RemainingPlayerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
        RemainingEnemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
        // RunBackEnd returns true when no enemy remains or health is at or below zero; in either
        // case this unit does not act.
        if (!RunBackEnd())
        {
            if (battleUnits.Count > 0)
            {
                // A dead actor does nothing here and is not removed from battleUnits by this
                // method.
                if (!_currentActUnit.GetComponent<UnitStats>().IsDead())
                {
                    WW.Log.log("判断取出的战斗单位是否存活");
                    FindTarget(_currentActUnit, battleroundContNum);
                }
                else
                {
                    //行动单位已死亡就直接跳过回合
                    Debug.Log("目标死亡，跳过回合");
                }
            }
        }
    }
    //开始找目标
    private void FindTarget(GameObject _currentActUnit, int battleroundContNum)
    {
        //如果当前行动单位是敌人，随机取一个我方目标
        if (_currentActUnit.tag == "EnemyUnit")
        {
            WW.Log.log("currentActUnit.tag == EnemyUnit");
            // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
            // Length - 1 over the heroes found just before.
            var index = Random.Range(0, RemainingPlayerUnits.Length);
            GameObject currentActUnitTarget = RemainingPlayerUnits[index];
            this.currentActUnitTarget = currentActUnitTarget;
            // Fixed label used only in the default attack's log line.
            attackTypeName = "无情撕咬";
            //直接攻击无位移
            if (_currentActUnit.GetComponent<UnitStats>().attackType == 1)
            {
                // Enemies with attackType 1 attack from where they stand; others only have their
                // positions recorded by RunToTarget.
                LaunchAttack(_currentActUnit, currentActUnitTarget, battleroundContNum);
            }
            else
            {
                RunToTarget(_currentActUnit, currentActUnitTarget);
            }
        }
        //如果当前行动单位是我方，取一个敌方目标
        else if (_currentActUnit.tag == "PlayerUnit")
        {
            WW.Log.log("currentActUnit.tag == PlayerUnit");
            GameObject currentActUnitTarget;
            // Hero targets come from getTargetGame: the player's pick if it is still alive,
            // otherwise the first EnemyUnit found, or null if none is left.
            currentActUnitTarget = _instance.getTargetGame();
            attackTypeName = "无情撕咬";
            // Every hero spawned by initialBattle has heroType 1, so heroes from that path take
            // the LaunchAttack branch.
            if (_currentActUnit.GetComponent<UnitStats>().heroType == 1)
            {
                LaunchAttack(_currentActUnit, currentActUnitTarget, battleroundContNum);
            }
            else
            {
                RunToTarget(_currentActUnit, currentActUnitTarget);
            }
        }
        else
        {
            WW.Log.log("currentActUnit.tag == null");
        }
    }
    //移动
    private void RunToTarget(GameObject currentActUnit, GameObject currentActUnitTarget)
    {
        // Stores start position, rotation and target position, then raises isUnitRunningToTarget;
        // this method moves nothing itself.
        currentActUnitInitialPosition = currentActUnit.transform.position;
        currentActUnitInitialRotation = currentActUnit.transform.rotation;
        currentActUnitTargetPosition = currentActUnitTarget.transform.position;
           
        isUnitRunningToTarget = true;
    }
    //指定目标
    public void setChooseTargetGame(GameObject target) 
    {
        // A null argument clears the pick, so getTargetGame falls back to the first enemy.
        if (target != null)
        {
            chooseTargetGame = target;
        }
        else
        {
            chooseTargetGame = null;
        }
    }
    //找到目标
    public GameObject getTargetGame()
    {
        GameObject OutTargetGame = null;
        // The pick is kept only while it is neither IsDead nor IsBeforeDead, so a target already
        // dying is skipped.
        if (chooseTargetGame != null && !chooseTargetGame.GetComponent<UnitStats>().IsDead() && !chooseTargetGame.GetComponent<UnitStats>().IsBeforeDead())
        {
            OutTargetGame = chooseTargetGame;
        }
        else
        {
            // Side effect: RemainingEnemyUnits is refreshed whenever the fallback path runs.
            RemainingEnemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
            if (RemainingEnemyUnits.Length != 0)
            {
                // Takes whichever enemy the tag lookup returns first.
                OutTargetGame = RemainingEnemyUnits[0];
            }
            else
            {
                OutTargetGame = null;
            }
        }
        return OutTargetGame;
    }
  
    //在update中做移动的位移处理
    void Update()
    {

        // Scrolls the battlefield to the next wave's stop point. The distance is measured from
        // thisMap's local position to a fixed point that depends on wave, and everything stops
        // once it is 0.2 or less.
        if (isMapRunning)
        {
            Vector3 vector = new Vector3(7.5f, 19f, -44f+mapCha);
         
            Vector3 vector_2 = new Vector3(7.5f, 19f, -44f + (mapCha*2));
            if(wave == 1)
            {
                distanceToTarget = Vector3.Distance(vector, thisMap.transform.localPosition);
            }
            else if (wave == 2)
            {
                distanceToTarget = Vector3.Distance(vector_2, thisMap.transform.localPosition);
            }
        
            if (distanceToTarget > 0.2f)
            {
                // Heroes are re-read every frame because units can be destroyed while the map
                // scrolls.
                PlayerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
                //向目标移动
                for (int i = 0; i < PlayerUnits.Length; i++)
                {
                    if(PlayerUnits[i]!=null)
                    {
                        PlayerUnits[i].GetComponent<Animator>().SetBool("run", true);
                        //行动单位播放走动音效
                        PlayerUnits[i].GetComponent<UnitStats>().runAudion();
                        PlayerUnits[i].GetComponent<UnitStats>().setBloodBarBool(false);
                        // Each hero moves forward along its own z at the same speed as the map, so
                        // heroes and map advance together.
                        PlayerUnits[i].transform.Translate(0,0, 1 * unitMoveSpeed * Time.deltaTime,Space.Self);//让行动单位朝着目标位置移动
                    }
                }
                // Only while moving toward wave 1's stop do enemies walk along with the heroes;
                // other waves' enemies stay where they spawned.
                if (wave == 1)
                {
                    enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
                    for (int i = 0; i < enemyUnits.Length; i++)
                    {
                        if (enemyUnits[i] != null)
                        {
                            enemyUnits[i].GetComponent<Animator>().SetBool("run", true);
                            enemyUnits[i].GetComponent<UnitStats>().setBloodBarBool(false);
                            enemyUnits[i].transform.Translate(0, 0, 1 * unitMoveSpeed * Time.deltaTime, Space.Self);//让行动单位朝着目标位置移动
                        }
                    }
                }
             
                if (itinfo_chapter.mapType == 1)
                {
                    // mapType 1 moves in the axes of thisMaoTran's transform, while mapType 2
                    // moves in the map's own space.
                    thisMap.transform.Translate(0, 0, 1 * unitMoveSpeed * Time.deltaTime,thisMaoTran.transform);//让地图朝着目标位置移动
                }
                else if (itinfo_chapter.mapType == 2)
                {
                    thisMap_2.transform.Translate(0, 0, 1 * unitMoveSpeed * Time.deltaTime, Space.Self);//让地图朝着目标位置移动
                }
            }
            else
            {
                // Arrival: the input mask is lifted, scrolling ends, and every hero and wave-1
                // enemy cuts straight to idle.
                GameManager.Instance.setGameManMask(false);
                isMapRunning = false;
                PlayerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
                for (int i = 0; i < PlayerUnits.Length; i++)
                {
                    PlayerUnits[i].GetComponent<Animator>().SetBool("run", false);
                    PlayerUnits[i].GetComponent<UnitStats>().runStopAudion();
                    PlayerUnits[i].GetComponent<Animator>().CrossFade("idle",0f);
                }
                if (wave == 1)
                {
                    enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
                    for (int i = 0; i < enemyUnits.Length; i++)
                    {
                        if (enemyUnits[i] != null)
                        {
                            enemyUnits[i].GetComponent<Animator>().SetBool("run", false);
                            enemyUnits[i].GetComponent<Animator>().CrossFade("idle",0f);
                        }
                    }
                }
                // Shows tutorial step 21 on arrival if it is open.
                if (padnovice.openHaveNovice(21))
                {
                    noviceView._instance.trickViewInit();
                }
            }
        }
    }

    //发动攻击
    public void LaunchAttack(GameObject _currentActUnit, GameObject _currentActUnitTarget,int battleroundContNum)
    {
        //初始攻击模式
        if (_currentActUnit.tag == "PlayerUnit")
        {
            // Heroes use the card's "|"-separated skill list: entry 2 when skill_AllTheBool
            // accepts the card's arms, otherwise entry 0, so the list needs three entries for the
            // first case.
            UnitStats _currentActUnitStats = _currentActUnit.GetComponent<UnitStats>();
            WW.Log.log(" itUnitStats.heroId" + _currentActUnitStats.heroId);
            DBInfocardnew itinfo_card = DBInfocardnew.Get(_currentActUnitStats.heroId);
            string[] hero_skills = itinfo_card.skill.Split('|');
            //杀手初始技能
            if (padGameSet.skill_AllTheBool(itinfo_card.arms))
            {
                theTriggerSkill(int.Parse(hero_skills[2]), _currentActUnit, _currentActUnitTarget, battleroundContNum);
            }
            else
            {
                theTriggerSkill(int.Parse(hero_skills[0]), _currentActUnit, _currentActUnitTarget, battleroundContNum);
            }

        }
        else if (_currentActUnit.tag == "EnemyUnit")
        {
            // Enemies cycle through their card's skillList by waveroundCount. With a list "a|b|c",
            // rounds 0–2 use a, b and c; round 3 gives 3 % 3 = 0, so a; round 4 gives 4 % 3 = 1,
            // so b.
            DBInfocardnew itinfo_card = DBInfocardnew.Get(_currentActUnit.GetComponent<UnitStats>().heroId);
            string[] skillList = itinfo_card.skillList.Split('|');
            int skillNum = 0;
            if (PadGameVariable.waveroundCount <= skillList.Length - 1)
            {
                skillNum = int.Parse(skillList[PadGameVariable.waveroundCount]);
            }
            else
            {
                var powerNum = PadGameVariable.waveroundCount % skillList.Length;
                // This branch reads the same entry as the else branch; both are
                // skillList[powerNum].
                if (powerNum == 0)
                {
                    skillNum = int.Parse(skillList[0]);
                }
                else
                {
                    skillNum = int.Parse(skillList[powerNum]);
                }  
            }
            // A skill id of 0 means the enemy skips its attack and reports back immediately with
            // no delay.
            if (skillNum != 0)
            {
                // Calls init_in_zore on the enemy's blood object before the skill fires;
                // WaitForRunBack_2 calls init_in_zoreClose on the same object when the enemy
                // reports back.
                if (_currentActUnit.GetComponent<UnitStats>().blood.GetComponent<BloodUpdate>() != null)
                {
                    _currentActUnit.GetComponent<UnitStats>().blood.GetComponent<BloodUpdate>().init_in_zore();
                }
                theTriggerSkill(skillNum, _currentActUnit, _currentActUnitTarget, battleroundContNum);                                                
            }
            else
            {
                WaitForRunBack_2(0f, _currentActUnit);
            }
        }
    }
    /// <summary>
    /// Coroutine for the default attack: after time seconds it applies damage with restraint type
    /// 1, adds the damage to attackDataCount when the target is a hero, and destroys the target
    /// with an explosion if the hit killed it.
    /// </summary>
    public IEnumerator WaitForTakeDamage(float time, GameObject _currentActUnitTarget, float _attackData)
    {
        //等待特效<
        yield return new WaitForSeconds(time);
        //执行伤害的生成    
        if (null != _currentActUnitTarget)
        {
            //造成无视防御的伤害
            _currentActUnitTarget.GetComponent<UnitStats>().ReceiveDamage(_attackData,1);

            // Damage to heroes is only accumulated here and applied to the shared blood fill when
            // the enemy phase ends.
            if (FindObjectOfType<gameManagerUI>() != null && _currentActUnitTarget.GetComponent<UnitStats>().heroType == 1)
            {
                PadGameVariable.attackDataCount += _attackData;
            }
  
            //显示伤害特效
            if (_currentActUnitTarget.GetComponent<UnitStats>().IsDead() && !_currentActUnitTarget.GetComponent<UnitStats>().IsDeadTo())
            {
                _currentActUnitTarget.GetComponent<UnitStats>().Deadto = true;
               
                Destroy(_currentActUnitTarget);
                GameObject itBaoza = dianPrefabPool.GetInstance().GetObj("baozhabignren");
                // Object.Destroy takes effect at the end of the frame, so the target's position
                // can still be read right after the call.
                itBaoza.transform.position = _currentActUnitTarget.transform.position;

                // The pooled explosion returns to the pool after 2.5 s if it still exists.
                DTime.ExecuteAfterSeconds(2.5f, () => {
                    if (itBaoza != null)
                    {
                        dianPrefabPool.GetInstance().RecycleObj(itBaoza);
                    }
                }
                );
            }
        }
    }

    //等待技能施放时间  可攻击对象，攻击力
    public void WaitForTakeDamage_2(float time, GameObject _currentActUnitTarget, float _attackData,int restraintType)
    {
        // Damage is clamped before scheduling, so the delayed hit deals at least 1; for example,
        // 0.4 becomes 1. Negative values are raised to 1 as well.
        if (_attackData < 1)
        {
            _attackData = 1;
        }
        DTime.ExecuteAfterSeconds(time, () =>
        {
            //执行伤害的生成    
            if (null != _currentActUnitTarget)
            {
                //造成无视防御的伤害
                _currentActUnitTarget.GetComponent<UnitStats>().ReceiveDamage(_attackData, restraintType);
                if (FindObjectOfType<gameManagerUI>() != null && _currentActUnitTarget.GetComponent<UnitStats>().heroType == 1)
                {
                    PadGameVariable.attackDataCount += _attackData;
                }
                //显示伤害特效
                if (_currentActUnitTarget.GetComponent<UnitStats>().IsDead() && !_currentActUnitTarget.GetComponent<UnitStats>().IsDeadTo())
                {
                    _currentActUnitTarget.GetComponent<UnitStats>().Deadto = true;
                    _currentActUnitTarget.GetComponent<UnitStats>().dealAudio();
                    Destroy(_currentActUnitTarget);
                    GameObject itBaoza = dianPrefabPool.GetInstance().GetObj("baozhabignren");
                    itBaoza.transform.position = _currentActUnitTarget.transform.position;
                    DTime.ExecuteAfterSeconds(1.2f, () => {
                        if (itBaoza != null)
                        {
                            dianPrefabPool.GetInstance().RecycleObj(itBaoza);
                        }
                    }
                    );
                }
            }
        }
        );
    }

    /// <summary>
    /// Coroutine that reports a unit done after time seconds: it hides the unit's blood bar and
    /// removes it from battleUnits. The last hero out starts the enemy phase unless the map is
    /// scrolling, and the last enemy out applies hero damage and returns control.
    /// </summary>
    public IEnumerator WaitForRunBack(float time,GameObject _currentActUnit)
    {
        yield return new WaitForSeconds(time);
        WW.Log.log("进行下一回合");
        //隐藏血条
        if (_currentActUnit.GetComponent<UnitStats>()!=null)
        {
            _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
        }

        if (_currentActUnit.GetComponent<UnitStats>().heroType == 1)
        {
            battleUnits.Remove(_currentActUnit);
            // A hero phase that finishes while the map scrolls does not start the enemy phase from
            // here.
            if (battleUnits.Count <= 0 && !isMapRunning)
            {
                startRoundInit_2();
            }
        }
        else if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
        {
            WW.Log.log("敌人攻击");
            battleUnits.Remove(_currentActUnit);
            if (battleUnits.Count <= 0)
            {
                WW.Log.log("敌人攻击结束");
                //我方受击掉血
                if (PadGameVariable.attackDataCount > 0)
                {
                    gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                    if (_gameManagerUI != null)
                    {
                        _gameManagerUI.toReduceBloodFill(PadGameVariable.attackDataCount);
                    }
                }
                //开启玩家操作主控柱
                GameManager.Instance.setGameManMask(false);
                // Re-enables player input for the next round.
                PadGameVariable.isTheBattle = true;
                DTime.ExecuteAfterSeconds(0.5f, () =>
                {
                }
                );
                WW.Log.log("初始设置可以拖动的转珠" + padnovice.padnoviceCount);
                // Checkpoint 91001 has no extra step; 91002 and 91003 run tutorial steps after the
                // enemy phase.
                if(PadGameVariable.checkpointId == 91001)
                {

                }
                else if(PadGameVariable.checkpointId == 91002)
                {
                    //敌人攻击顺序
                    if (!padnovice.openHaveNovice(17))
                    {
                        noviceView._instance.initIdOpen(padnovice.padnoviceCount);
                        padnovice.setPearlList(padnovice.exchangeData(), GameManager.Instance.Sweets);
                        WW.Log.log("===============敌人敌人攻击引导");
                    }
                }
                else if(PadGameVariable.checkpointId == 91003)
                {
                    //回复石头组成技能炸弹引导
                    if (padnovice.padnoviceCount == 2)
                    {
                        padnovice.openCompleteNoviceData(21);
                    }
                    if (padnovice.openHaveNovice(21))
                    {
                        noviceView._instance.trickViewInit();
                    }
                  
                }
            }
        }
        // Every report-back checks for a cleared wave or zero health, including partial ones.
        RunBackEnd();
    }
    /// <summary>
    /// DTime-based counterpart of WaitForRunBack. For enemies it also calls init_in_zoreClose, and
    /// it advances waveroundCount, so enemy skill rotation moves only through this path.
    /// </summary>
    public void WaitForRunBack_2(float time, GameObject _currentActUnit)
    {
        DTime.ExecuteAfterSeconds(time, () =>
        {
            //隐藏血条
            _currentActUnit.GetComponent<UnitStats>().setBloodBarBool(false);
            if (_currentActUnit.GetComponent<UnitStats>().heroType == 1)
            {
                battleUnits.Remove(_currentActUnit);
                if (battleUnits.Count <= 0 && !isMapRunning)
                {
                    startRoundInit_2();
                }
            }
            else if (_currentActUnit.GetComponent<UnitStats>().heroType == 2)
            {
                // Matches the init_in_zore call LaunchAttack makes before an enemy's skill.
                _currentActUnit.GetComponent<UnitStats>().blood.GetComponent<BloodUpdate>().init_in_zoreClose();
                battleUnits.Remove(_currentActUnit);
                if (battleUnits.Count <= 0)
                {
                    //我方受击掉血
                    if (PadGameVariable.attackDataCount > 0)
                    {
                        gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                        if (_gameManagerUI != null)
                        {
                            _gameManagerUI.toReduceBloodFill(PadGameVariable.attackDataCount);
                        }
                    }
                    //开启玩家操作主控柱
                    PadGameVariable.isTheBattle = true;
                    WW.Log.error(PadGameVariable.isTheBattle);
                    GameManager.Instance.setGameManMask(false);
                    // The enemy round counter advances only when no scroll is under way.
                    if (!isMapRunning)
                    {
                        //敌人攻击的轮数加一
                        PadGameVariable.waveroundCount++;
                        WW.Log.error("当前回合数"+PadGameVariable.waveroundCount);
                    }
                   
                    WW.Log.log("初始设置可以拖动的转珠" + padnovice.padnoviceCount);
                    if (PadGameVariable.checkpointId == 91001)
                    {

                    }
                    else if (PadGameVariable.checkpointId == 91002)
                    {
                        //敌人攻击顺序
                        if (padnovice.havaNoviceType(19)!=2)
                        {
                            noviceView._instance.initIdOpen(padnovice.padnoviceCount);
                            padnovice.setPearlList(padnovice.exchangeData(), GameManager.Instance.Sweets);
                            WW.Log.log("===============敌人敌人攻击引导=="+padnovice.padnoviceCount);
                            // At tutorial count 3 it additionally shows the recovery instructions
                            // and calls endPearlTwo.
                            if (padnovice.padnoviceCount == 3)
                            {
                                noviceView._instance.huifuInstructions();
                                padnovice.endPearlTwo();
                            }
                        }
                    }
                    else if (PadGameVariable.checkpointId == 91003)
                    {
                        //回复石头组成技能炸弹引导
                        if (padnovice.openHaveNovice(21))
                        {
                            noviceView._instance.trickViewInit();
                        }
                    }
                }
            }
            
            // Checked after every report-back, as in WaitForRunBack.
            RunBackEnd();
        }
       );
    }

    /// <summary>
    /// Returns true when no enemy remains, or when enemies remain and PadGameVariable.health is at
    /// or below zero; otherwise it returns false. The wave-advance work runs only while endBattle
    /// is set, so repeated calls after a clear only return true.
    /// </summary>
    public bool RunBackEnd()
    {
        RemainingPlayerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
        RemainingEnemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit"); 
        if (RemainingEnemyUnits.Length == 0)
        {
            if (endBattle)
            {
                DTime.ExecuteAfterSeconds(1.2f, () =>
                {
                    // Objects tagged DeadUnit are destroyed 1.2 s after the wave clears.
                    GameObject[] deadUnits = GameObject.FindGameObjectsWithTag("DeadUnit");
                    for (int i = 0; i < deadUnits.Length; i++)
                    {
                        if (deadUnits.Length != 0 && i < deadUnits.Length)
                        {
                            if (null != deadUnits[i])
                            {
                                Destroy(deadUnits[i]);
                            }
                        }
                    }

                }
              ); 
                // Closes the latch before advancing so later calls in the same window cannot
                // advance twice.
                endBattle = false;

                wave++;
                //设置当前到第几波
                PadGameVariable.battleroundCont++;
                isMapRunning = false;
                DBInfochapter itinfo_chapter = DBInfochapter.Get(PadGameVariable.checkpointId);
                WW.Log.log("当前波次" + itinfo_chapter.batch);
                // With a chapter batch of 3, clearing the first wave moves wave from 0 to 1 and
                // schedules wave 1; clearing the third moves it from 2 to 3, and 3 >= 3 ends the
                // game as a win.
                if (wave >= itinfo_chapter.batch)
                {
                    //完成任务
                    endGame(1);
                }
                else
                {
                    // waveroundCount restarts, so each new wave's enemies begin at the start of
                    // their skill list.
                    PadGameVariable.addHero = false;
                    PadGameVariable.waveroundCount = 0;
                    // The next wave is spawned half a second later, and isMapRunning then starts
                    // the scroll in Update. addHero stays false until creatEnemyUnits has spawned
                    // that wave, so startRoundInit_2 returns early until then.
                    DTime.ExecuteAfterSeconds(0.5f, () => {
                        creatEnemyUnits(wave);
                        // Clearing the queue makes any still-pending hero actions in
                        // startRoundInit and ToBattle stop at their empty-queue checks.
                        battleUnits.Clear();
                        PadGameVariable.isTheBattle = true;
                        isMapRunning = true;
                        battleUnits.Clear();
              
                        gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
                        if (_gameManagerUI != null)
                        {
                            // Shows the wave picture for the new wave index.
                            _gameManagerUI.TurnBrakePicture(wave);
                        }

                    }

                    );
                }
            }
            return true;
        }
        else
        {
            // Health is checked only while enemies remain, so clearing the last wave wins even if
            // health is zero.
            if (PadGameVariable.health <= 0)
            {
                WW.Log.log("我方全灭，战斗失败");
                //卡牌的游戏结束处理
                endGame(2);
                return true;
            }
        }
        return false;
    }

    //游戏完成
    public void endGame(int endType)
    {
        // gameOver is set at once; the settlement view appears 1 s later with endType 1 for all
        // waves cleared or 2 for zero health, as RunBackEnd passes them.
        PadGameVariable.gameOver = true;//游戏是否结束
        DTime.ExecuteAfterSeconds(1f, () => {
            //临时添加
            gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
            if (_gameManagerUI != null)
            {
                _gameManagerUI.settlementViewGameShow(true);
            }
            settlementView _settlementView = GameObject.FindObjectOfType<settlementView>();
            if (_settlementView != null)
            {
                _settlementView.init(endType);
            }
        }
    );
    }
    //完美innut按钮的技能
    public void LaunchAttackSkillButton(int id, int typeHeroId = 0)
    {
        // Fires a skill from a hero's button. The actor is the last entry in the cached
        // playerUnits whose heroId equals typeHeroId, and the skill is cast only if an enemy and a
        // target exist.
        PadGameVariable.isTheBattle = false;
        //主角放技能
        DBInfoskill itinfo_skill = DBInfoskill.Get(id);
        gameManagerUI _gameManagerUI = GameObject.FindObjectOfType<gameManagerUI>();
        if (_gameManagerUI != null)
        {
            _gameManagerUI.setKillPicture(id, itinfo_skill.name);
            _gameManagerUI.setHeadImageFillList(false);
        }
        GameObject currentActUnit = null;
        RemainingEnemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
        GameObject currentActUnitTarget = _instance.getTargetGame();
        if (RemainingEnemyUnits.Length!=0 && null != currentActUnitTarget && currentActUnitTarget !=null)
        {
            // playerUnits is the cached snapshot from the last refresh, not a new tag lookup.
            for (int i = 0; i < playerUnits.Length; i++)
            {
                if (playerUnits[i].GetComponent<UnitStats>().heroId == typeHeroId)
                {
                    currentActUnit = playerUnits[i];
                }
            }
            // The camera moves to the actor before the skill starts.
            cameracase._instance.setMoveLoacal(currentActUnit);
            theTriggerSkill(id, currentActUnit, currentActUnitTarget, PadGameVariable.battleroundCont);
        }
    }

    //新的技能添加  触发技能
    public void theTriggerSkill(int id,GameObject _currentActUnit, GameObject _currentActUnitTarget,int battleroundContNum)
    {
        // Dispatches by skill id: 101–103 to skill_murphy, 201–203 to skill_theBull, 301–303 to
        // skill_thejeep, 401–403 to skill_artillery, and 501–503 to skill_helicopter. 602 uses the
        // helicopter's AllTheId and 702 the artillery's AllThe_Id. Only the artillery and
        // helicopter handlers receive battleroundContNum, and any other id uses the default attack
        // below.
        WW.Log.error("触发技能" + id);
        DBInfoskill itinfo_skill = DBInfoskill.Get(id);
        //皮特技能
        if (id == 101)
        {
            skill_murphy _skill_murphy = new skill_murphy();
            _skill_murphy.skill_murphy_ordinary_Id(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        else if (id == 102)
        {
            skill_murphy _skill_murphy = new skill_murphy();
            _skill_murphy.skill_murphy_killordinary_Id(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        else if (id == 103)
        {
            skill_murphy _skill_murphy = new skill_murphy();
            _skill_murphy.skill_murphy_AllTheordinary_Id(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        //公牛技能
        else if (id == 201)
        {
            skill_theBull _skill_theBull = new skill_theBull();
            _skill_theBull.skill_theBull_ordinaryId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        else if (id == 202)
        {
            skill_theBull _skill_theBull = new skill_theBull();
            _skill_theBull.skill_theBull_skillId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        else if (id == 203)
        {
            skill_theBull _skill_theBull = new skill_theBull();
            _skill_theBull.skill_theBull_AllTheId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        //吉普技能
        else if (id == 301)
        {
            skill_thejeep _skill_thejeep = new skill_thejeep();
            _skill_thejeep.skill_thejeep_ordinaryId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        else if (id == 302)
        {
            skill_thejeep _skill_thejeep = new skill_thejeep();
            _skill_thejeep.skill_thejeep_skillId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        else if (id == 303)
        {
            skill_thejeep _skill_thejeep = new skill_thejeep();
            _skill_thejeep.skill_thejeep_AllTheId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill);
        }
        //炮兵技能
        else if (id == 401)
        {
            skill_artillery _skill_artillery = new skill_artillery();
            _skill_artillery.skill_artillery_ordinaryId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        else if (id == 402)
        {
            skill_artillery _skill_artillery = new skill_artillery();
            _skill_artillery.skill_artillery_skillId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        else if (id == 403)
        {
            skill_artillery _skill_artillery = new skill_artillery();
            _skill_artillery.skill_artillery_AllThe_Id(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }

        //直升机飞机
        else if (id == 501)
        {
            skill_helicopter _skill_helicopter = new skill_helicopter();
            _skill_helicopter.skill_helicopter_ordinaryId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        else if (id == 502)
        {
            skill_helicopter _skill_helicopter = new skill_helicopter();
            _skill_helicopter.skill_helicopter_skillId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        else if (id == 503)
        {
            skill_helicopter _skill_helicopter = new skill_helicopter();
            _skill_helicopter.skill_helicopter_AllTheId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        else if (id == 602)
        {
            skill_helicopter _skill_helicopter = new skill_helicopter();
            _skill_helicopter.skill_helicopter_AllTheId(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        //剑剑士技能
        else if (id == 702)
        {
            skill_artillery _skill_artillery = new skill_artillery();
            _skill_artillery.skill_artillery_AllThe_Id(id, _currentActUnit, _currentActUnitTarget, itinfo_skill, battleroundContNum);
        }
        //默认锤子触发技能
        else
        {
            // Default attack: it triggers skill01, computes damage through padGameSet.attackData
            // with 101, and turns a non-positive result positive, so -12 becomes 12 while 0 stays
            // 0.
            UnitStats _currentActUnitStats = _currentActUnit.GetComponent<UnitStats>();
            UnitStats _currentActUnitTargetStats = _currentActUnitTarget.GetComponent<UnitStats>();
            _currentActUnit.GetComponent<Animator>().SetTrigger("skill01");
            float attackData = padGameSet.attackData(_currentActUnitStats, _currentActUnitTargetStats, 101);
            if (attackData <=0)
            {
                attackData =- attackData;
            }
            // Timing comes from the animator state playing when this line runs. For a 1.5 s state,
            // damage lands at 0.9 s (60 %) and the unit reports back at 1.5 s.
            float time = _currentActUnit.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).length;
            float endTime = time * 0.6f;
            Debug.Log(_currentActUnit.name + "使用技能（" + attackTypeName + "）对" + _currentActUnitTarget.name + "造成了" + attackData + "点伤害");
            StartCoroutine(WaitForTakeDamage(endTime, _currentActUnitTarget, attackData));
            WaitForRunBack_2(time, _currentActUnit);
        }
    
    }
    //摄像机抖动
    public void isshakeCameraTrue()
    {
        // Forwards to the camera controller's shake.
        cameracase._instance.isshakeCameraTrue();
    }

    //加载技能特效
    public void effectPreloading()
    {
        // Pre-warms the pool for every skill record by taking and returning each effect named in
        // selfAnimation, contrailAnimation, targetAnimation and targetBody, with "skill/"
        // prefixed. Self effects go back at once and the others after 1 s. Empty fields are
        // skipped.
        WW.Log.log("特效预加载");
            foreach (DBInfoskill itinfo_skill in DBInfoskill.Get())
        {
            if (itinfo_skill.selfAnimation != "")
            {
                // selfAnimation and targetAnimation may list several effects separated by "|";
                // each is fetched separately.
                string[] partcal = UtilTools.splitStrs(itinfo_skill.selfAnimation, '|');
                for (int i=0;i< partcal.Length;i++)
                {
                    GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/"+ partcal[i]);
                    dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
                }
            }
            if (itinfo_skill.contrailAnimation != "")
            {
                GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.contrailAnimation);
                DTime.ExecuteAfterSeconds(1f, () => {
                    dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
                }
               );
            }
            if (itinfo_skill.targetAnimation != "")
            {
                string[] partcal = UtilTools.splitStrs(itinfo_skill.targetAnimation, '|');
                for (int i = 0; i < partcal.Length; i++)
                {
                    GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + partcal[i]);
                    // Target effects are activated before being returned to the pool 1 s later.
                    itGameSelf.SetActive(true);
                    DTime.ExecuteAfterSeconds(1f, () => {
                        dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
                    }
                   );
                }
            }
            if (itinfo_skill.targetBody != "")
            {
                GameObject itGameSelf = dianPrefabPool.GetInstance().GetObj("skill/" + itinfo_skill.targetBody);
                DTime.ExecuteAfterSeconds(1f, () => {
                    dianPrefabPool.GetInstance().RecycleObj(itGameSelf);
                }
               );
            }

        }
    }
}
