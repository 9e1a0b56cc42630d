/*
 * Drives the locally controlled player role. Awake binds six skill-page buttons to per-slot
 * delegates, and skillConfig2 fills those slots from magicConDic and the skill tables. Joystick
 * events move a CharacterController, while OnUpdate periodically sends the pose segment to the
 * server. Attacks run getTarget to refresh per-category nearest-target caches, then GetFindTarget
 * to pick one by attack mode. ZSTongYong then either fires the skill or hands target and callback
 * to OnclikMove. HP/MP updates cache values that four repeating timers from audioHp read to
 * trigger automatic item use; Dead, OnDisable and removeTimeInit cancel those timers by their
 * stored handles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using litXml;
using WW;
using UnityEngine.UI;
using UnityEngine.Events;
using LitJson;

/// <summary>
/// Awake reads OnclikMove with GetComponent, and Dead, JoyStickControlMove and ZSTongYong
/// dereference it without a null check, so the attribute guarantees the component is present.
/// </summary>
[RequireComponent(typeof(OnclikMove))]
public class RoleController : CQ_Base_Role
{
    [HideInInspector]
    public PlayerFrame _playerFrame;
    /// <summary>
    /// Assigned in Awake after AddComent, so it refers to the controller AddComent configured;
    /// JoyStickControlMove moves the role through it.
    /// </summary>
    [HideInInspector]
    public CharacterController _CharacterController;
    /// <summary>
    /// JoyStickControlMove overwrites y with _vertSpeed, then scales the whole vector by
    /// Time.deltaTime in place before passing it to Move.
    /// </summary>
    protected Vector3 movement;
    /// <summary>
    /// Grows more negative by 49 per second while the controller is not grounded, and is clamped at
    /// -10.
    /// </summary>
    protected float _vertSpeed;
    /// <summary>
    /// Last sampled position and euler angles sent by OnUpdate; on the next frame they become the
    /// start of the following sync segment.
    /// </summary>
    protected Vector3 oldPosEnd;
    protected Vector3 oldRoEnd;

    /// <summary>
    /// Cached in Awake from PageSkill children 0 to 5, one per skill slot.
    /// </summary>
    protected Button cutBut;
    protected Button skill1But;
    protected Button skill2But;
    protected Button skill3But;
    protected Button skill4But;
    protected Button skill5But;
    protected Button skill6But;
    protected GameObject testBut;
    /// <summary>
    /// Delegates resolved by name from cq_info_skillcon.Function in skillConfig2 for plain-button
    /// slots. Until then they stay null and TongYiBUT ignores clicks on that slot; skillCall7 is
    /// never assigned in this class.
    /// </summary>
    protected Action skillCall1;
    protected Action skillCall2;
    protected Action skillCall3;
    protected Action skillCall4;
    protected Action skillCall5;
    protected Action skillCall6;
    protected Action skillCall7;
    /// <summary>
    /// Each slot button's localPosition captured in Awake; lunPan moves a wheel panel onto the
    /// position of the slot it replaces.
    /// </summary>
    protected Vector3 pos1;
    protected Vector3 pos2;
    protected Vector3 pos3;
    protected Vector3 pos4;
    protected Vector3 pos5;
    protected Vector3 pos6;
    /// <summary>
    /// True from the first joystick onMove until onMoveEnd. It is set even while isMove blocks
    /// motion, and TongYiBUT refuses manual skills while it is true.
    /// </summary>
    [HideInInspector]
    public bool isJoyMoveing;
    public StatePlayer _statePlayer;
    /// <summary>
    /// Set in Awake; JoyStickControlMove and ZSTongYong write its target, move and callback fields
    /// to cancel or start click-to-move.
    /// </summary>
    [HideInInspector]
    public OnclikMove _onClickMove;
    /// <summary>
    /// The delegates are static, so each RoleController Awake overwrites them, and external callers
    /// reach whichever instance woke last.
    /// </summary>
    public delegate void MoveDelegate();
    public static MoveDelegate moveEnd;
    public static MoveDelegate moveStart;
    public static MoveDelegate moveStay;
    public static MoveDelegate OnUpLister;
    public static MoveDelegate moveEnd2;
    public static MoveDelegate moveStart2;
    public static MoveDelegate moveStay2;
    public static MoveDelegate OnUpLister2;

    [HideInInspector]
    public GameObject _clickObj;
   

    protected Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();
    protected Dictionary<int, IReadSql> allData2 = new Dictionary<int, IReadSql>();
    protected Dictionary<int, cq_info_magic> allcq_info_magicData = new Dictionary<int, cq_info_magic>();

    /// <summary>
    /// Holds the cq_info_magicatt record PlayAttack last looked up (skill id divided by 100).
    /// </summary>
    public cq_info_magicatt _cq_info_magicatt;
    /// <summary>
    /// Holds the cq_info_magic record judgeMP last looked up.
    /// </summary>
    public cq_info_magic _cq_info_magic;
    public cq_info_magicatt[] _cq_info_magicattArry;
    /// <summary>
    /// PageSkill children 6 and 7, both hidden at the start of skillConfig2.
    /// </summary>
    [HideInInspector]
    public Transform skill1_2;
    [HideInInspector]
    public Transform skill4_2;
    [HideInInspector]
    public bool lookSkill1;
    [HideInInspector]
    public bool isCanShiFang;
    [HideInInspector]
    public bool isCanShiFang2;
    /// <summary>
    /// Keyed by slot number (haowei) and filled by feiLunPan and lunPan. Update and PlayAttack
    /// index it through BriraTroHelper.GetSkillBUT, so the slot must already be registered or the
    /// Dictionary indexer throws.
    /// </summary>
    [HideInInspector]
    public Dictionary<int, SkillCD> skillcds = new Dictionary<int, SkillCD>();
    protected Vector3 dirss = Vector3.one;
    protected List<CQ_Base_Role> roleList = new List<CQ_Base_Role>();
    /// <summary>
    /// Full cone widths in degrees. UmbrellaAttact compares against half the value, so 60 accepts
    /// targets within 30 degrees of forward.
    /// </summary>
    protected float zhanpuAngle = 60f;
    protected float banyueAngle = 180f;
    protected float cishaAngle = 90f;
    protected JoystackCc _mJoystackCc;
    protected JoystackCc2 _mJoystackCc2;
    protected GameObject huanSkillObj;
    [HideInInspector]
    public bool isQuXiao;
    [HideInInspector]
    public Text yikaibanyue;
    [HideInInspector]
    public Text yikaicisha;

    /// <summary>
    /// Item id of the pick request in flight, read by sendpickItem_BlackCall. Only one is held, so
    /// a second request overwrites the first.
    /// </summary>
    private int pickItemId;
    /// <summary>
    /// Handles returned by InvokeManager.addTimeCount in audioHp. They are the only way
    /// removeTimeInit and Dead can cancel those timers.
    /// </summary>
    private int signInvoken;
    private int signInvoken2;
    private int signInvoken3;
    private int signInvoken4;
    /// <summary>
    /// Latest current and maximum HP and MP written by the two-argument changeHp and changeMp and
    /// read by audioHp's timers. While the maximums are still 0, each ratio is NaN and no threshold
    /// test passes.
    /// </summary>
    private float thidHpA;
    private float thidHpB;
    private float thidMpA;
    private float thidMpB;
    /// <summary>
    /// Filled by ziDongChiYao from a '|'-separated system value.
    /// </summary>
    protected string[] healAuto;

    /// <summary>
    /// The base attack end only restores movement through ResumeMove.
    /// </summary>
    public override void AttackE()
    {
        
        ResumeMove();
    }

    
    /// <summary>
    /// The mainInterface skill page. Children 0 to 5 are slot buttons, 6 and 7 are extra panels and
    /// 8 and 9 are texts. lunPan also indexes it by a table's LunPan value.
    /// </summary>
    protected Transform PageSkill;


    /// <summary>
    /// Cleared by quxiaoOnclik.
    /// </summary>
    [HideInInspector]
    public bool isChangAn;
    /// <summary>
    /// Both are set or created by AddComent.
    /// </summary>
    protected Rigidbody ri;
    protected CharacterController _charaCon;
    protected Vector3 oldDir;
    protected float banyueDis;
    protected float cishaDis;
    protected float kangjuDis;
    /// <summary>
    /// Builds the blood-bar label, then pushes current HP and MP through the two-argument changeHp
    /// and changeMp. This seeds the cached ratios used by the auto-item timers. When
    /// CQGameSet.isGovernment returns a record for the role, the rank table's Prop is prefixed:
    /// Prop "A" and name "B" give "[A]  B".
    /// </summary>
    public virtual void InitHP()
    {
       
        if (CQGameSet.isGovernment(CQGameVariable._cqRoleBase.id) != null)
        {
            cq_info_nobilityrank mcq_info_nobilityrank = WW.GameData.getInstance.getTableByID<cq_info_nobilityrank>(WW.TABLE_NAME.cq_info_nobilityrank, CQGameSet.isGovernment(CQGameVariable._cqRoleBase.id).Rank);
            string qiantStr = "[" + mcq_info_nobilityrank.Prop + "]  ";
            _bloodBar.InitHP(qiantStr + CQGameVariable._cqRoleBase.roleName, CqPropertyBase.dicPro[CQPropertyEnum.currentHP], CqPropertyBase.dicPro[CQPropertyEnum.HP], 0, 1f);
        }
        else if (CQGameVariable._cqRoleBase != null && CqPropertyBase.dicPro != null)
        {
            _bloodBar.InitHP(CQGameVariable._cqRoleBase.roleName, CqPropertyBase.dicPro[CQPropertyEnum.currentHP], CqPropertyBase.dicPro[CQPropertyEnum.HP], 0, 1f);
        }
        _bloodBar.hpTypeImage(CQGameVariable._cqRoleBase.id, CQ_RoleType.player);
        // These go through the two-argument overloads directly, so the isInPlayerMap check of the
        // five-argument changeHp does not apply here.
        changeHp(CqPropertyBase.dicPro[CQPropertyEnum.currentHP], CqPropertyBase.dicPro[CQPropertyEnum.HP]);
        changeMp(CqPropertyBase.dicPro[CQPropertyEnum.currentMP], CqPropertyBase.dicPro[CQPropertyEnum.MP]);
        // FindObjectOfType searches the scene on each call; when no experienceCon exists, the
        // refresh is skipped.
        experienceCon experienceConObj = FindObjectOfType<experienceCon>();
        if (experienceConObj != null)
        {
            experienceConObj.setHpMp();
        }
    }

    /// <summary>
    /// Applies only while CQGameVariable.isInPlayerMap is true; otherwise the call does nothing.
    /// The property store, the blood bar (given a fixed 2 in place of color) and the cached HP all
    /// update together.
    /// </summary>
    public virtual void changeHp(float a, float b, float c, int color, int fromeId)
    {
        if (CQGameVariable.isInPlayerMap)
        {
            CqPropertyBase.UpdateHP(a, b);
            _bloodBar.changeHpNew(a, b, c, 2, fromeId);
            changeHp(a, b);
        }
    }

    /// <summary>
    /// Unlike changeHp, there is no map check here; the blood bar receives a fixed 4 in the color
    /// slot.
    /// </summary>
    public virtual void changeMp(float a, float b, float c, int color, int fromeId)
    {
        _bloodBar.changeMpNew(a, b, c, 4, fromeId);
        CqPropertyBase.UpdateMP(a, b);
        changeMp(a, b);
    }

    /// <summary>
    /// Forwards the hit type to the blood bar only.
    /// </summary>
    public void isHit(int type)
    {
        _bloodBar.isHit(type);
    }
    /// <summary>
    /// Caches the HP pair for audioHp, refreshes the experience UI, then handles the autoYaoList[4]
    /// exit option. Once armed, it stays armed because the arming block is skipped while isXiaoTui
    /// is true.
    /// </summary>
    public virtual void changeHp(float a, float b)
    {
        thidHpA = a;
        thidHpB = b;
        experienceCon experienceConObj = FindObjectOfType<experienceCon>();
        if (experienceConObj != null)
        {
            experienceConObj.setHpMp(a, b);
        }
        
       
        // Arming is latched. With a=850, b=1000 the ratio is 0.85, so the flag becomes "1" and
        // isXiaoTui becomes true; later calls skip this block. With a=500 before arming, the ratio
        // is 0.5, so the flag is "0" and isXiaoTui stays false.
        if (!CQGameVariable.isXiaoTui && CQGameVariable.autoYaoList.Count > 4)
        {
            if (a / b > 0.8f)
            {
                CQGameVariable.autoYaoList[4][1] = 1 + "";
                CQGameVariable.isXiaoTui = true;
            }
            else
            {
                CQGameVariable.isXiaoTui = false;
                CQGameVariable.autoYaoList[4][1] = 0 + "";
            }
        }
        
        // A dead role never reaches the exit check; Dead calls changeHp(0, max) before setting
        // isdead, so that call still reaches it.
        if (isdead)
        {
            return;
        }
        // The checks below index autoYaoList[4], so a list without slot 4 has to return before they run.
        if (CQGameVariable.autoYaoList.Count <= 4)
        {
            return;
        }
        // Worked case: the flag was armed at 85%, then HP falls to 50 of 1000. The ratio 0.05 is
        // below 0.1 while isXiaoTui is still true, so the timers are cancelled and exitGame runs.
        // isXiaoTui is cleared first, so the next call can re-arm.
        if (int.Parse(CQGameVariable.autoYaoList[4][1]) == 1 && a / b < 0.1f)
        {
            if (int.Parse(CQGameVariable.autoYaoList[4][1]) == 1)
            {
                if (CQGameVariable.isXiaoTui)
                {
                    CQGameVariable.isXiaoTui = false;
                    removeTimeInit();
                    CQFightProLoad.Instance.exitGame();
                }
            }
           
        }
    }

    /// <summary>
    /// Registers four repeating timers, each with a count argument of -1. Row layout of
    /// autoYaoList: [1] enable flag "1", [2] item id, [3] interval. Row 0 uses a fixed 1.2
    /// interval; rows 1 to 3 parse their interval here, so those rows must exist with numeric
    /// column 3 when this runs. A second call overwrites the handle fields, so call removeTimeInit
    /// first.
    /// </summary>
    public void audioHp()
    {
        Log.log("-----------------------------------------------audioHp()");
        try
        {
            signInvoken = WW.InvokeManager.addTimeCount(() =>
            {
                if (isdead)
                {
                    return;
                }
                if (CQGameVariable.autoYaoList.Count == 0)
                {
                    return;
                }
                // Row 0 fires below 80% HP, row 1 below 50% and row 2 below 30%. With HP 400 of
                // 1000 (0.4), rows 0 and 1 fire if enabled and row 2 does not.
                if (int.Parse(CQGameVariable.autoYaoList[0][1]) == 1 && thidHpA / thidHpB < 0.8f)
                {
                    cq_info_stditems mmm = WW.GameData.getInstance.getTableByID<cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, int.Parse(CQGameVariable.autoYaoList[0][2]));
                    if (mmm != null)
                    {
                        // Only items whose table StdMode is 20 are used; any other item id is
                        // silently skipped.
                        if (mmm.StdMode == 20)
                        {
                            if (CQGameVariable.autoYaoList.Count != 0)
                            {
                                if (CQGameVariable.autoYaoList[0][2] != null)
                                {

                                    ziDongChiYao(int.Parse(CQGameVariable.autoYaoList[0][2]), 1);

                                }
                            }
                        }
                       
                    }
                }
            }, 1.2f, -1);

            signInvoken2 = WW.InvokeManager.addTimeCount(() =>
            {
                if (isdead)
                {
                    return;
                }
                if (CQGameVariable.autoYaoList.Count == 0)
                {
                    return;
                }
                if (int.Parse(CQGameVariable.autoYaoList[1][1]) == 1 && thidHpA / thidHpB < 0.5f)
                {
                    cq_info_stditems mmm = WW.GameData.getInstance.getTableByID<cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, int.Parse(CQGameVariable.autoYaoList[1][2]));
                    if (mmm != null)
                    {
                        if (mmm.StdMode == 20)
                        {
                            if (CQGameVariable.autoYaoList.Count != 0)
                            {
                                if (CQGameVariable.autoYaoList[1][2] != null)
                                {

                                    ziDongChiYao(int.Parse(CQGameVariable.autoYaoList[1][2]), 1);

                                }
                            }
                        }

                    }

                }
            }, float.Parse(CQGameVariable.autoYaoList[1][3]), -1);

            signInvoken3 = WW.InvokeManager.addTimeCount(() =>
            {
                if (isdead)
                {
                    return;
                }
                if (CQGameVariable.autoYaoList.Count == 0)
                {
                    return;
                }
                if (int.Parse(CQGameVariable.autoYaoList[2][1]) == 1 && thidHpA / thidHpB < 0.3f)
                {
                    Log.log("血量低于30%");
                    cq_info_stditems mmm = WW.GameData.getInstance.getTableByID<cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, int.Parse(CQGameVariable.autoYaoList[2][2]));
                    if (mmm != null)
                    {
                        if (mmm.StdMode == 20)
                        {
                            
                            Log.log("血量低于30%"+ CQGameVariable.autoYaoList[2][3]);
                            if (CQGameVariable.autoYaoList.Count != 0)
                            {
                                Log.log("血量低于30%" + CQGameVariable.autoYaoList[2][2]);
                                if (CQGameVariable.autoYaoList[2][2] != null)
                                {
                                    Log.log("血量低于30%" + CQGameVariable.autoYaoList[2][2]);
                                    
                                    ziDongChiYao(int.Parse(CQGameVariable.autoYaoList[2][2]), 1);

                                }
                            }
                        }

                    }

                }
            }, float.Parse(CQGameVariable.autoYaoList[2][3]), -1);

            signInvoken4 = WW.InvokeManager.addTimeCount(() =>
            {
                if (isdead)
                {
                    return;
                }
                if (CQGameVariable.autoYaoList.Count == 0)
                {
                    return;
                }
                // Row 3 tests the cached MP ratio rather than HP, with a 0.5 threshold.
                if (int.Parse(CQGameVariable.autoYaoList[3][1]) == 1 && thidMpA / thidMpB < 0.5f)
                {
                    cq_info_stditems mmm = WW.GameData.getInstance.getTableByID<cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, int.Parse(CQGameVariable.autoYaoList[3][2]));
                    if (mmm != null)
                    {
                        if (mmm.StdMode == 20)
                        {
                            if (CQGameVariable.autoYaoList.Count != 0)
                            {
                                if (CQGameVariable.autoYaoList[3][2] != null)
                                {
                                    Log.log("蓝低于30%");

                                    ziDongChiYao(int.Parse(CQGameVariable.autoYaoList[3][2]), 1);

                                }
                            }
                        }

                    }

                }
            }, float.Parse(CQGameVariable.autoYaoList[3][3]), -1);
        }
        catch (Exception)
        {

            throw;
        }
       


    }
    /// <summary>
    /// Unity calls this when the component is disabled or destroyed, so disabling the player stops
    /// auto item use.
    /// </summary>
    private void OnDisable()
    {
        removeTimeInit();
    }

    /// <summary>
    /// Cancels all four audioHp timers by their stored handles.
    /// </summary>
    public void removeTimeInit()
    {
        Log.log("----------------------------------");
        InvokeManager.removeTimeCount(signInvoken);
        InvokeManager.removeTimeCount(signInvoken2);
        InvokeManager.removeTimeCount(signInvoken3);
        InvokeManager.removeTimeCount(signInvoken4);
    }

    /// <summary>
    /// Caches the MP pair read by audioHp's row 3 timer and refreshes the experience UI's MP
    /// display.
    /// </summary>
    public virtual void changeMp(float a,float b)
    {
        thidMpA = a;
        thidMpB = b;
        experienceCon experienceConObj = FindObjectOfType<experienceCon>();
        if (experienceConObj != null)
        {
            experienceConObj.setMp(a, b);
        }
        int count = CQGameVariable.autoYaoList.Count;
    }
    /// <summary>
    /// Stores the value in PkValue as well as recoloring the bar, so later reads of PkValue match
    /// the shown color.
    /// </summary>
    public virtual void changeNameColor(int pkValue)
    {
        PkValue = pkValue;
        _bloodBar.ChangeNameColor(pkValue);
    }

    public virtual void changeNameColor_2(bool isAtk)
    {
        _bloodBar.ChangeNameColor_2(isAtk);
    }

    //自动吃药传入ID
    public virtual void ziDongChiYao(int id,int shiyong )
    {
        // Both branches load a '|'-separated system value into healAuto: key "medicinal.healAuto"
        // when shiyong is 1, "medicinal.heal1Auto" otherwise. In both branches, a use request for
        // one unit of id is sent only when UtilJsonData.getPropNum(id) is above zero. audioHp
        // always passes 1.
        Log.error("进来1111");
        if(shiyong == 1)
        {
            healAuto = UtilEnum.getSystemValueStrArr("medicinal.healAuto", '|');//从表中获取血的药
            Log.error(healAuto.Length);
            if (UtilJsonData.getPropNum(id) > 0)
            {
                BriraTroHelper.sendUseItem(id,1);
            }
        }
        else
        {
             healAuto = UtilEnum.getSystemValueStrArr("medicinal.heal1Auto", '|');//从表中获取血的药
            Log.error(healAuto.Length);
            if (UtilJsonData.getPropNum(id) > 0)
            {
                BriraTroHelper.sendUseItem(id,1);
            }
        }
        



    }

    /// <summary>
    /// changeHp(0, max) runs before isdead is set, so the armed exit check in changeHp sees a ratio
    /// of 0 and can fire. The later steps then disable click movement, hide the joystick, stop
    /// navigation and cancel the auto-item timers.
    /// </summary>
    public virtual void Dead()
    {
        
            openAutoAttack = false;
            changeHp(0, CqPropertyBase.dicPro[CQPropertyEnum.HP]);
            PlayDead();
            isdead = true;
            _onClickMove.isOpenMove = false;
            onDeadIcon(this);
            _onClickMove.isdaoDaZidongMove = false;
            CQGameVariable._etcJoystick.visible = false;
            _onClickMove.StopNav();
            Log.error("玩家死亡");
            InvokeManager.removeTimeCount(signInvoken);
            InvokeManager.removeTimeCount(signInvoken2);
            InvokeManager.removeTimeCount(signInvoken3);
            InvokeManager.removeTimeCount(signInvoken4);

       
     
        
    }

    /// <summary>
    /// Restores animation, movement and the joystick, and re-adds the role to the minimap. The
    /// timers Dead cancelled are not restarted here, so audioHp must be called again for auto item
    /// use.
    /// </summary>
    public virtual void Revive()
    {
        PlayIdle();
        isdead = false;
        _onClickMove.isOpenMove = true;
        CQGameVariable._etcJoystick.visible = true;
        MiniMap.instance.AddToMini(this);
    }
    /// <summary>
    /// Reuses existing Rigidbody and CharacterController components or adds them. The Rigidbody is
    /// made kinematic so physics does not push the role, and the capsule is fixed: center y 1,
    /// height 2, radius 0.5, spanning y 0 to 2 above the pivot.
    /// </summary>
    public virtual void AddComent()
    {
        ri = GetComponent<Rigidbody>();
        if(ri == null)
        {
            ri = gameObject.AddComponent<Rigidbody>();
        }

        _charaCon = GetComponent<CharacterController>();
        if (_charaCon == null)
        {
            _charaCon = gameObject.AddComponent<CharacterController>();
        }
        ri.isKinematic = true;
        
        _charaCon.center = new Vector3(0,1,0);
        _charaCon.radius = 0.5f;
        _charaCon.height = 2;
        _charaCon.slopeLimit = 45;
        _charaCon.stepOffset = 0.3f;
        _charaCon.skinWidth = 0.08f;
        _charaCon.minMoveDistance = 0.001f;
        
        

    }
    /// <summary>
    /// Order matters here. AddComent must run before GetComponent&lt;CharacterController&gt;, and
    /// PageSkill must be cached before the buttons are read from it. The body is expected as
    /// transform child 0: its first child holds the Animator and PlayBoby, and every child fills
    /// one allplayBoby entry.
    /// </summary>
    public virtual void Awake()
    {
        
        AddComent();
        cq_RoleType = CQ_RoleType.player;
        MiniMap.instance.AddToMini(this);
        // Routes the static movement callbacks to this instance's virtual handlers, so subclass
        // overrides receive them.
        moveEnd = OnMoveEnd;
        moveStart = OnMoveStart;
        moveStay = OnMoveStay;
        OnUpLister = OnUp;
        moveEnd2 = OnMoveEnd2;
        moveStart2 = OnMoveStart2;
        moveStay2 = OnMoveStay2;
        OnUpLister2 = OnUp2;
        saveColoer();
        PageSkill = mainInterface.Instance.pageskill.transform;
        anim = transform.GetChild(0).GetChild(0).GetComponent<Animator>();
        playBoby = transform.GetChild(0).GetChild(0).GetComponent<PlayBoby>();
        allplayBoby = new PlayBoby[transform.GetChild(0).childCount];
        for (int i = 0; i < transform.GetChild(0).childCount; i++)
        {
            allplayBoby[i] = transform.GetChild(0).GetChild(i).GetComponent<PlayBoby>();
        }
        _CharacterController = GetComponent<CharacterController>();
        _bloodBar = GetComponentInChildren<BloodBar>();
        _onClickMove = GetComponent<OnclikMove>();

        skill1But = PageSkill.GetChild(0).GetComponent<Button>();
        skill2But = PageSkill.GetChild(1).GetComponent<Button>();
        skill3But = PageSkill.GetChild(2).GetComponent<Button>();
        skill4But = PageSkill.GetChild(3).GetComponent<Button>();
        skill5But = PageSkill.GetChild(4).GetComponent<Button>();
        skill6But = PageSkill.GetChild(5).GetComponent<Button>();
        skill1_2 = PageSkill.GetChild(6);
        skill4_2 = PageSkill.GetChild(7);
        yikaibanyue = PageSkill.GetChild(8).GetComponent<Text>();
        yikaicisha = PageSkill.GetChild(9).GetComponent<Text>();
        
        pos1 = skill1But.transform.localPosition;
        pos2 = skill2But.transform.localPosition;
        pos3 = skill3But.transform.localPosition;
        pos4 = skill4But.transform.localPosition;
        pos5 = skill5But.transform.localPosition;
        pos6 = skill6But.transform.localPosition;
        // Each listener reads the button field inside the lambda, so it uses whatever the field
        // holds when clicked.
        skill1But.onClick.AddListener(() =>
        {
            Skill1BUT(skill1But.gameObject);
        });

        skill2But.onClick.AddListener(() =>
        {
            Skill2BUT(skill2But.gameObject);
        });

        skill3But.onClick.AddListener(() =>
        {
            Skill3BUT(skill3But.gameObject);
        });

        skill4But.onClick.AddListener(() =>
        {
            Skill4BUT(skill4But.gameObject);
        });

        skill5But.onClick.AddListener(() =>
        {
            Skill5BUT(skill5But.gameObject);
        });

        skill6But.onClick.AddListener(() =>
        {
            Skill6BUT(skill6But.gameObject);
        });
        
        skill1But.GetComponent<RectTransform>().localPosition = pos1;
        skill2But.GetComponent<RectTransform>().localPosition = pos2;
        skill3But.GetComponent<RectTransform>().localPosition = pos3;
        skill4But.GetComponent<RectTransform>().localPosition = pos4;
        skill5But.GetComponent<RectTransform>().localPosition = pos5;
        skill6But.GetComponent<RectTransform>().localPosition = pos6;
        // After 5 seconds, isPrintError turns on the global CQGameVariable.isPrintError flag.
        Invoke("isPrintError", 5);
        // Skills are configured here only when already logged in; otherwise skillConfig2 and
        // SkillInit must be called later, or every skillCall stays null.
        if (CQGameVariable.LoginEd)
        {
            skillConfig2();
            SkillInit();
        }
        
        
        
        


    }

    private void isPrintError()
    {
        CQGameVariable.isPrintError = true;
    }
    /// <summary>
    /// Rebuilds the skill page from magicConDic (key = slot 1 to 6, value = skill id). Id 0 shows
    /// the lingSkill placeholder. A skill whose cq_info_skillcon.LunPan is 0 keeps its slot button
    /// and gets a delegate resolved by Function name; a nonzero LunPan hides the button and shows
    /// the PageSkill child with that index in its place. Keys outside 1 to 6 are ignored.
    /// </summary>
    public virtual void skillConfig2()
    {
        skill1But.gameObject.SetActive(true);
        skill2But.gameObject.SetActive(true);
        skill3But.gameObject.SetActive(true);
        skill4But.gameObject.SetActive(true);
        skill5But.gameObject.SetActive(true);
        skill6But.gameObject.SetActive(true);
        skill1_2.gameObject.SetActive(false);
        skill4_2.gameObject.SetActive(false);
        Log.error(CQGameVariable._cqRoleBase.job + "CQGameVariable._cqRoleBase.job ");
        // Slot 6 is hidden for job 1 or 2, but a configured slot-6 skill is still bound below.
        if(CQGameVariable._cqRoleBase.job == 1 || CQGameVariable._cqRoleBase.job == 2)
        {
            skill6But.gameObject.SetActive(false);
        }
        
        foreach (var item in CQGameVariable.magicConDic)
        {
            if (item.Value != 0)
            {

                // Both table lookups use the same id, and their results are dereferenced without
                // checks, so every nonzero id must exist in cq_info_skillcon and cq_info_magicatt.
                cq_info_skillcon mcq_info_skillcon = GameData.getInstance.getTableByID<cq_info_skillcon>(TABLE_NAME.cq_info_skillcon, item.Value);

                cq_info_magicatt mcq_info_magicatt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, item.Value);
               
                if (mcq_info_skillcon.LunPan == 0)
                {
                    switch (item.Key)
                    {
                        case 1:
                            // The current runtime type name is passed, so a subclass's method with
                            // the configured Function name is the one resolved.
                            skillCall1 = UtilTools.AddListenerEventMono<Action>(this.GetType().ToString(), mcq_info_skillcon.Function) as Action;
                            feiLunPan(skill1But, mcq_info_magicatt.SkillNameposition, item.Value,item.Key);
                            break;
                        case 2:
                            skillCall2 = UtilTools.AddListenerEventMono<Action>(this.GetType().ToString(), mcq_info_skillcon.Function) as Action;
                            feiLunPan(skill2But, mcq_info_magicatt.SkillNameposition, item.Value,item.Key);
                            break;
                        case 3:
                            skillCall3 = UtilTools.AddListenerEventMono<Action>(this.GetType().ToString(), mcq_info_skillcon.Function) as Action;
                            feiLunPan(skill3But, mcq_info_magicatt.SkillNameposition, item.Value,item.Key);
                            break;
                        case 4:
                            skillCall4 = UtilTools.AddListenerEventMono<Action>(this.GetType().ToString(), mcq_info_skillcon.Function) as Action;
                            feiLunPan(skill4But, mcq_info_magicatt.SkillNameposition, item.Value,item.Key);
                            break;
                        case 5:
                            skillCall5 = UtilTools.AddListenerEventMono<Action>(this.GetType().ToString(), mcq_info_skillcon.Function) as Action;
                            feiLunPan(skill5But, mcq_info_magicatt.SkillNameposition, item.Value,item.Key);
                            break;
                        case 6:
                            skillCall6 = UtilTools.AddListenerEventMono<Action>(this.GetType().ToString(), mcq_info_skillcon.Function) as Action;
                            feiLunPan(skill6But, mcq_info_magicatt.SkillNameposition, item.Value,item.Key);
                            break;
                        default:
                            break;
                    }
                }
                else
                {


                    
                    // The wheel path does not assign any skillCall field, so clicks on the hidden
                    // slot button do nothing; the wheel panel's SkillCD is registered in skillcds
                    // instead.
                    PageSkill.GetChild(mcq_info_skillcon.LunPan).GetChild(1).gameObject.SetActive(false);
                    switch (item.Key)
                    {
                        case 1:
                            skill1But.gameObject.SetActive(false);
                            lunPan(mcq_info_skillcon.LunPan, mcq_info_magicatt.SkillNameposition, pos1, item.Value, item.Key);
                            break;
                        case 2:
                            skill2But.gameObject.SetActive(false);
                            lunPan(mcq_info_skillcon.LunPan, mcq_info_magicatt.SkillNameposition, pos2, item.Value, item.Key);
                            break;
                        case 3:
                            skill3But.gameObject.SetActive(false);
                            lunPan(mcq_info_skillcon.LunPan, mcq_info_magicatt.SkillNameposition, pos3, item.Value, item.Key);
                            break;
                        case 4:
                            skill4But.gameObject.SetActive(false);
                            lunPan(mcq_info_skillcon.LunPan, mcq_info_magicatt.SkillNameposition, pos4, item.Value, item.Key);
                            break;
                        case 5:
                            skill5But.gameObject.SetActive(false);
                            lunPan(mcq_info_skillcon.LunPan, mcq_info_magicatt.SkillNameposition, pos5, item.Value, item.Key);
                            break;
                        case 6:
                            skill6But.gameObject.SetActive(false);
                            lunPan(mcq_info_skillcon.LunPan, mcq_info_magicatt.SkillNameposition, pos6, item.Value, item.Key);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                
                switch (item.Key)
                {
                    case 1:
                        lingSkill(skill1But, "lengque_01",item.Key);
                        break;
                    case 2:
                        lingSkill(skill2But, "lengque_01",item.Key);
                        break;
                    case 3:
                        lingSkill(skill3But, "lengque_01",item.Key);
                        break;
                    case 4:
                        lingSkill(skill4But, "lengque_01",item.Key);
                        break;
                    case 5:
                        lingSkill(skill5But, "lengque_01",item.Key);
                        break;
                    case 6:
                        lingSkill(skill6But, "lengque_01",item.Key);
                        break;
                    default:
                        break;
                }
            }
        }

    }

    /// <summary>
    /// Sets the icon from "Texture/tubiao/" plus the table's icon name and hides child 0. It
    /// initialises the button's SkillCD with skill id and slot, then registers it under the slot
    /// number, replacing any earlier entry from a previous configuration.
    /// </summary>
    public void feiLunPan(Button _but, string _tuBiao, int skill,int haowei)
    {
        _but.GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/tubiao/" + _tuBiao);
        _but.transform.GetChild(0).gameObject.SetActive(false);
        _but.transform.GetComponent<SkillCD>().Init(skill, haowei, _but.transform.gameObject);
       
        if (!skillcds.ContainsKey(haowei))
        {
            skillcds.Add(haowei, _but.transform.GetComponent<SkillCD>());
        }
        else
        {
            skillcds[haowei] = _but.transform.GetComponent<SkillCD>();
        }
    }

    /// <summary>
    /// Both scale branches set (1, 1, 1). The panel is shown, given its icon on child 0, moved to
    /// the replaced slot's stored position and initialised, then registered in skillcds under the
    /// slot number.
    /// </summary>
    public void lunPan(int index, string _tuBiao, Vector3 pos, int skill, int haowei)
    {

        if(haowei == 1)
        {
            PageSkill.GetChild(index).transform.localScale = new Vector3(1f, 1f, 1f);
           
        }
        else
        {

            PageSkill.GetChild(index).transform.localScale = new Vector3(1f, 1f, 1f);
          
        }
        PageSkill.GetChild(index).gameObject.SetActive(true);
        PageSkill.GetChild(index).GetChild(0).gameObject.GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/tubiao/" + _tuBiao);
        PageSkill.GetChild(index).GetComponent<RectTransform>().localPosition = pos;
        PageSkill.GetChild(index).GetComponent<SkillCD>().Init(skill, haowei, PageSkill.GetChild(index).gameObject);
        if (!skillcds.ContainsKey(haowei))
        {
            skillcds.Add(haowei, PageSkill.GetChild(index).GetComponent<SkillCD>());
        }
        else
        {
            skillcds[haowei] = PageSkill.GetChild(index).GetComponent<SkillCD>();
        }

    }

    /// <summary>
    /// The icon path is fixed to lengque_01 regardless of _tuBiao, and the SkillCD is initialised
    /// with skill id 0. skillcds is not touched, so an entry registered for this slot by an earlier
    /// configuration stays in place.
    /// </summary>
    public void lingSkill(Button _but, string _tuBiao,int haowei)
    {
        _but.GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/tubiao/lengque_01");
        _but.transform.GetComponent<SkillCD>().Init(0, haowei,_but.transform.gameObject);
    }
   
    //技能初始化
    public virtual void SkillInit()
    {
        // The base refresh hook is empty; subclasses override ShuaXinSkill to refresh their
        // skills.
        ShuaXinSkill();
        
    }

    //刷新技能
    public virtual void ShuaXinSkill()
    {
       

    }




    /// <summary>
    /// The base movement hooks are empty, except the start and up handlers that call quxiaoOnclik
    /// to clear isChangAn.
    /// </summary>
    public virtual void OnUp()
    {
       
    }

    public virtual void OnMoveStay()
    {
    }

    public virtual void OnMoveStart()
    {
        quxiaoOnclik();
    }

    public virtual void OnMoveEnd()
    {
        
    }


    public virtual void OnUpdateHuo()
    {
        
    }


    public virtual void OnUp2()
    {
        quxiaoOnclik();
    }
    public virtual void OnMoveStay2()
    {

    }
    public virtual void OnMoveStart2()
    {
        quxiaoOnclik();
    }

    public virtual void OnMoveEnd2()
    {

    }
    public virtual void OnUpdateHuo2()
    {

    }

    
    /// <summary>
    /// Used as the joystick's tmSpeed in OnStart and as the speed field of every move sync message.
    /// </summary>
    [HideInInspector]
    private float _speed = 8;
    /// <summary>
    /// Gate for joystick movement. StopMove clears it and restores it through a single delayed
    /// timer.
    /// </summary>
    [HideInInspector]
    public bool isMove = true;
    
    /// <summary>
    /// Subscribes the joystick events and seeds the sync state so OnUpdate's first segment starts
    /// at the current pose. isStopSend is cleared to re-enable sendMove. Audio is heard from the
    /// player: an AudioListener is added if missing and the one on BriraTroHelper is disabled,
    /// leaving a single active listener.
    /// </summary>
    public virtual void OnStart()
    {
        CQGameVariable._etcJoystick.tmSpeed = _speed;
        CQGameVariable._etcJoystick.onMove.AddListener(JoyStickControlMove);
        CQGameVariable._etcJoystick.onMoveEnd.AddListener(JoyStickControlMoveEnd);
        oldPosEnd = transform.position;
        posStar = oldPosEnd;
        oldRoEnd = transform.eulerAngles;
        oldQua = transform.rotation;
        quaStar = oldQua;
        isStopSend = false;

        if (gameObject.GetComponent<AudioListener>() == null)
        {
            gameObject.AddComponent<AudioListener>();
            BriraTroHelper.instance.gameObject.GetComponent<AudioListener>().enabled = false;
        }
        else
        {
            BriraTroHelper.instance.gameObject.GetComponent<AudioListener>().enabled = false;
        }

        // ComendBuffer runs after a delay of one frame's deltaTime rather than immediately.
        DTime.ExecuteAfterSeconds(Time.deltaTime * 1, () =>
        {
            CQGameVariable.ComendBuffer();
        });
      
    }

    //得到技能CD时间
    public float getSkillCDTime(int skillId)
    {
        // Maps the slot skill id to its final id through GetSkillIdZuiZhong and returns that
        // record's ColdTime, or 0 when no record exists.
        cq_info_magic mabic =  WW.GameData.getInstance.getTableByID<cq_info_magic>(WW.TABLE_NAME.cq_info_magic, BriraTroHelper.GetSkillIdZuiZhong(skillId));
        if(mabic !=null)
        {
            return mabic.ColdTime;
        }
        return 0;
    }

    /// <summary>
    /// Locks joystick movement and schedules a single restore with a delay argument of 2.
    /// PlayAttack calls this, so every attack triggers the lock. ResumeMove unlocks early, but the
    /// scheduled restore still runs later.
    /// </summary>
    public override void StopMove()
    {
        CQGameVariable._etcJoystick.ismove = false;
        isMove = false;
        _statePlayer = StatePlayer.Idle;
        WW.InvokeManager.addTimeCount(() =>
        {
            isMove = true;
            CQGameVariable._etcJoystick.ismove = true;
        }, 2, 1);

    }

    /// <summary>
    /// Unlocks immediately and sets Walk state; it does not cancel the restore timer StopMove
    /// scheduled.
    /// </summary>
    public override void ResumeMove()
    {
        isMove = true;
        _statePlayer = StatePlayer.Walk;
        CQGameVariable._etcJoystick.ismove = true;

    }
    
    

    /// <summary>
    /// Applies the base class's QuaEndBase rotation and moves DirBase times deltaTime times
    /// speedBase. PlayDead after PlayWalk keeps a dead role in its death pose.
    /// </summary>
    public virtual void MoveDir()
    {
        
        Log.error("第三方对方");
        transform.rotation = QuaEndBase;
        GetComponent<CharacterController>().Move(DirBase *Time.deltaTime *speedBase);
        PlayWalk();
        _statePlayer = StatePlayer.Walk;
        if (isdead)
        {
            PlayDead();
        }
    }
    /// <summary>
    /// isJoyMoveing and the auto-attack cutoff are set before the isMove check, so a locked role
    /// still blocks skills and stops auto attack. The Animator is re-fetched if lost. Any
    /// click-to-move in progress is cancelled at the end.
    /// </summary>
    public virtual void JoyStickControlMove(Vector2 direction)
    {
        
        isJoyMoveing = true;
        openAutoAttack = false;
        if (!isMove)
        {
            return;
        }
        _statePlayer = StatePlayer.Walk;
        if (anim == null)
        {
            
            anim = transform.GetChild(0).GetChild(0).GetComponent<Animator>();
            playBoby = transform.GetChild(0).GetChild(0).GetComponent<PlayBoby>();
            Log.error(anim);
        }
        // Clearing this re-enables sendMove after OnUpdate's idle cutoff stopped it.
        isTingZhiSendMove = false;
        PlayWalk();
        if (_CharacterController.isGrounded == false)
        {
            
            // Gravity of 49 per second squared. At a deltaTime of about 0.0167, each frame adds
            // about -0.82, reaching the -10 clamp after roughly 13 airborne frames.
            _vertSpeed += -49 * Time.deltaTime;
            if (_vertSpeed < -10)
            {
                _vertSpeed = -10;
                

            }
        }
       
        movement.y = _vertSpeed;
       
        movement *= Time.deltaTime;
       
        _CharacterController.Move(movement);
       
        _onClickMove.isMove = false;
        _onClickMove.targetPoint = transform.position;
        _onClickMove.isdaoDaZidongMove = false;
        _onClickMove.StopNav();

    }

    /// <summary>
    /// Playing Idle, then Dead when isdead, leaves a dead role in its death pose after the joystick
    /// is released.
    /// </summary>
    public virtual void JoyStickControlMoveEnd()
    {
        PlayIdle();
        isJoyMoveing = false;
        _statePlayer = StatePlayer.Idle;
        if (isdead)
        {
            PlayDead();
        }
        if (isdead)
        {
            Log.error("进来");
        }
    }


    


    //获取目标

    public virtual List<CQ_Base_Role> getDisEnemy(float dis)
    {
        // roleList is a reused field, so each call clears and refills the same list the previous
        // caller received. Candidates are strictly closer than dis. heping takes bosses and
        // monsters, and shane adds shaneRoleDic. gongji, hanghui and zudui all take players, pets,
        // bosses and monsters with no guild or team exclusion; the default takes bosses and
        // monsters only.
        roleList.Clear();
        AttackType types = CQGameVariable._cqAttacType;
        switch (types)
        {
            case AttackType.heping:
                //怪物
                foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
                {

                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.monsterDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                break;
            case AttackType.shane:
                //沙巴克其他人
                foreach (OtherPlayer mbase in CQGameVariable.shaneRoleDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.monsterDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                break;
            case AttackType.gongji:
                //玩家
                foreach (OtherPlayer mbase in CQGameVariable.playerDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (CQ_Base_Role mbase in CQGameVariable.petDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.monsterDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                break;
            case AttackType.hanghui:
                foreach (OtherPlayer mbase in CQGameVariable.playerDic.Values)
                {
                    
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (CQ_Base_Role mbase in CQGameVariable.petDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.monsterDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                break;
            case AttackType.zudui:
                foreach (OtherPlayer mbase in CQGameVariable.playerDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (CQ_Base_Role mbase in CQGameVariable.petDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.monsterDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                break;
            default:
                foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                foreach (MonsterBase mbase in CQGameVariable.monsterDic.Values)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        if (!roleList.Contains(mbase))
                        {
                            roleList.Add(mbase);
                        }
                    }
                }
                break;
        }
       
        return roleList;
    }
    /// <summary>
    /// yanchiTime accumulates every frame; Update fires when it passes yanchiTimes. With
    /// yanchiTimes left at its default 0, that happens on every frame while auto attack is on.
    /// </summary>
    protected float yanchiTime;
    protected float yanchiTimes;
    /// <summary>
    /// Auto attack uses slot 1. skill1 divided by 100 (integer division, so 1203 gives 12) is
    /// mapped to a slot key for the cooldown check. AcSkill1 then goes through TongYiBUT, so the MP
    /// and joystick checks still apply.
    /// </summary>
    public virtual void Update()
    {
        

        yanchiTime += Time.deltaTime;
        if (openAutoAttack)
        {

            if (yanchiTime > yanchiTimes)
            {
                yanchiTime = 0;
                if (skillcds[BriraTroHelper.GetSkillBUT(skill1 / 100)].isOpenCD)
                {
                    return;
                }
                TongYiBUT(skill1But.gameObject, AcSkill1);
            }
        }
        
       
    }

    /// <summary>
    /// Nearest-target caches, one per category. The GetAtt methods overwrite them and GetFindTarget
    /// reads them.
    /// </summary>
    protected CQ_Base_Role roleshaneTarObj;
    protected CQ_Base_Role roleTarObj;
    protected CQ_Base_Role roleTiChuHHTarObj;
    protected CQ_Base_Role roleTiChuZDTarObj;
    protected CQ_Base_Role montTarObj;
    protected CQ_Base_Role petTarObj;
    protected CQ_Base_Role petTiChuHHTarObj;
    protected CQ_Base_Role petTiChuZDTarObj;
    protected CQ_Base_Role bossTarObj;
    protected int index;
    /// <summary>
    /// Returns the first cached target that is non-null, not dead and enabled, in mode order. For
    /// example, gongji checks player, then pet, then boss, then monster. In heping, the boss test
    /// uses gameObject.activeSelf instead of enabled. When nothing qualifies, auto attack is
    /// switched off as a side effect and null is returned.
    /// </summary>
    public virtual CQ_Base_Role GetFindTarget()
    {
        AttackType type = CQGameVariable._cqAttacType;
        switch (type)
        {
            case AttackType.heping:
                if (bossTarObj != null && !bossTarObj.isdead && bossTarObj.gameObject.activeSelf)
                {
                    return bossTarObj;
                }
                else if (montTarObj != null && !montTarObj.isdead && montTarObj.enabled)
                {
                    return montTarObj;
                }
                else
                {
                    openAutoAttack = false;
                    return null;
                }
            case AttackType.shane:
                if (roleshaneTarObj != null && !roleshaneTarObj.isdead && roleshaneTarObj.enabled)
                {
                    return roleshaneTarObj;
                }
                if (bossTarObj != null && !bossTarObj.isdead && bossTarObj.enabled)
                {
                    return bossTarObj;
                }
                else if (montTarObj != null && !montTarObj.isdead && montTarObj.enabled)
                {
                    return montTarObj;
                }
                else
                {
                    openAutoAttack = false;
                    return null;
                }
            case AttackType.gongji:
                if (roleTarObj != null && !roleTarObj.isdead && roleTarObj.enabled)
                {
                    
                    return roleTarObj;
                }
                else if (petTarObj != null && !petTarObj.isdead && petTarObj.enabled)
                {
                    
                    return petTarObj;
                }
                else if (bossTarObj != null && !bossTarObj.isdead && bossTarObj.enabled)
                {
                    
                    return bossTarObj;
                }
                else if (montTarObj != null && !montTarObj.isdead && montTarObj.enabled)
                {
                    
                    return montTarObj;
                }
                else
                {
                    
                    openAutoAttack = false;
                    return null;
                }
            case AttackType.hanghui:
                if (roleTiChuHHTarObj != null && !roleTiChuHHTarObj.isdead && roleTiChuHHTarObj.enabled)
                {
                    return roleTiChuHHTarObj;
                }
                else if (petTiChuHHTarObj != null && !petTiChuHHTarObj.isdead && petTiChuHHTarObj.enabled)
                {
                    return petTiChuHHTarObj;
                }
                else if (bossTarObj != null && !bossTarObj.isdead && bossTarObj.enabled)
                {
                    return bossTarObj;
                }
                else if (montTarObj != null && !montTarObj.isdead && montTarObj.enabled)
                {
                    return montTarObj;
                }
                else
                {
                    openAutoAttack = false;
                    return null;
                }
            case AttackType.zudui:
                if (roleTiChuZDTarObj != null && !roleTiChuZDTarObj.isdead && roleTiChuZDTarObj.enabled)
                {
                    return roleTiChuZDTarObj;
                }
                else if (petTiChuZDTarObj != null && !petTiChuZDTarObj.isdead && petTiChuZDTarObj.enabled)
                {
                    return petTiChuZDTarObj;
                }
                else if (bossTarObj != null && !bossTarObj.isdead && bossTarObj.enabled)
                {
                    return bossTarObj;
                }
                else if (montTarObj != null && !montTarObj.isdead && montTarObj.enabled)
                {
                    return montTarObj;
                }
                else
                {
                    openAutoAttack = false;
                    return null;
                }
            default:
                if (bossTarObj != null && !bossTarObj.isdead && bossTarObj.enabled)
                {
                    return bossTarObj;
                }
                else if (montTarObj != null && !montTarObj.isdead && montTarObj.enabled)
                {
                    return montTarObj;
                }
                else
                {
                    openAutoAttack = false;
                    return null;
                }
        }
    }

    /// <summary>
    /// Refreshes only the caches the current attack mode reads. hanghui and zudui use the variants
    /// that exclude guild or team members and their pets. The type argument does not change the
    /// behavior.
    /// </summary>
    public void getTarget(int type = 0)
    {
        AttackType types = CQGameVariable._cqAttacType;
        switch (types)
        {
            case AttackType.heping:
                GetAttMonsterTarget();
                GetAttBossTarget();
                break;
            case AttackType.shane:
                GetAttShanERoleTarget();
                GetAttMonsterTarget();
                GetAttBossTarget();
                break;
            case AttackType.gongji:
                GetAttRoleTarget();
                GetAttMonsterTarget();
                GetAttPetTarget();
                GetAttBossTarget();
                break;
            case AttackType.hanghui:

                GetAttMonsterTarget();
                GetAttBossTarget();

                GetAttRoleTiChuHHTarget();
                GetAttTiChuHHPetTarget();
                break;
            case AttackType.zudui:

                GetAttMonsterTarget();
                GetAttBossTarget();
                GetAttRoleTiChuZDTarget();
                GetAttTiChuZDPetTarget();
                break;
            default:
                GetAttRoleTarget();
                GetAttMonsterTarget();
                GetAttPetTarget();
                GetAttBossTarget();
                break;
        }


    }

    /// <summary>
    /// Queries layer 8 within disMaxZidong, the same layer and radius as GetAttRoleTarget, and
    /// keeps the nearest living candidate. With candidates at 3 and 5 and a radius of 6, the one at
    /// 3 wins. The cache is reset only when the query found something, so an empty query keeps the
    /// previous target.
    /// </summary>
    public virtual void GetAttShanERoleTarget()
    {
        List<OtherPlayer> monsters = GetTargetByCondition<OtherPlayer>(disMaxZidong, transform, 8);
        if (monsters.Count >= 1)
        {
            float dis = disMaxZidong;
            roleshaneTarObj = null;
            foreach (OtherPlayer mbase in monsters)
            {
                if (mbase.isdead)
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, mbase.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, mbase.transform.position);
                        roleshaneTarObj = mbase;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Same nearest-living search as GetAttShanERoleTarget on layer 8, written to roleTarObj.
    /// </summary>
    public virtual void GetAttRoleTarget()
    {
        List<OtherPlayer> monsters = GetTargetByCondition<OtherPlayer>(disMaxZidong, transform, 8);
        if (monsters.Count >= 1)
        {
            float dis = disMaxZidong;
            roleTarObj = null;
            foreach (OtherPlayer mbase in monsters)
            {
                if (mbase.isdead)
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, mbase.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, mbase.transform.position);
                        roleTarObj = mbase;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scans playerDic directly instead of a physics query and skips dead players and keys in
    /// HanghuiRoleDic. The cache is cleared only when playerDic is non-empty.
    /// </summary>
    public virtual void GetAttRoleTiChuHHTarget()
    {

        if (CQGameVariable.playerDic.Count >= 1)
        {
            float dis = disMaxZidong;
            roleTiChuHHTarObj = null;
            foreach (var item in CQGameVariable.playerDic)
            {

                if (item.Value.isdead)
                {
                    continue;
                }
                if (CQGameVariable.HanghuiRoleDic.ContainsKey(item.Key))
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, item.Value.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, item.Value.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, item.Value.transform.position);
                        roleTiChuHHTarObj = item.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same as the hanghui variant but skips keys in DuiwuRoleDic.
    /// </summary>
    public virtual void GetAttRoleTiChuZDTarget()
    {

        if (CQGameVariable.playerDic.Count >= 1)
        {
            float dis = disMaxZidong;
            roleTiChuZDTarObj = null;
            foreach (var item in CQGameVariable.playerDic)
            {

                if (item.Value.isdead)
                {
                    continue;
                }
                if (CQGameVariable.DuiwuRoleDic.ContainsKey(item.Key))
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, item.Value.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, item.Value.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, item.Value.transform.position);
                        roleTiChuZDTarObj = item.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Queries layer 9. The outer test allows distance equal to disMaxZidong, but the inner strict
    /// test starts from that same value, so a monster exactly at the limit is never chosen. The
    /// previous montTarObj is kept when the query is empty.
    /// </summary>
    public virtual void GetAttMonsterTarget()
    {

        List<MonsterBase> monsters = GetTargetByCondition<MonsterBase>(disMaxZidong, transform, 9);
        if (monsters.Count >= 1)
        {
            float dis = disMaxZidong;
            montTarObj = null;
            foreach (MonsterBase mbase in monsters)
            {
                if (mbase.isdead)
                {
                    continue;
                }

                if (Vector3.Distance( transform.position, mbase.transform.position) <= disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        
                        dis = Vector3.Distance(transform.position, mbase.transform.position);
                        montTarObj = mbase;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Skips the player's own pet when its key equals petIdSelf and petDicFrom has an entry for the
    /// player's id.
    /// </summary>
    public virtual void GetAttPetTarget()
    {
        if (CQGameVariable.petDic.Count >= 1)
        {
            float dis = disMaxZidong;
            petTarObj = null;
            foreach (var item in CQGameVariable.petDic)
            {
                if (item.Value.isdead)
                {
                    continue;
                }
                
                Log.log("key:" + item.Key + " value:" + item.Value);
                if(CQGameVariable._cqRoleBase.petIdSelf.Equals(item.Key) && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                {
                    //自己的狗不攻击
                    continue;
                }
                if (Vector3.Distance(transform.position, item.Value.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, item.Value.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, item.Value.transform.position);
                        petTarObj = item.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same as GetAttPetTarget, additionally skipping pets listed in PetGuildDic.
    /// </summary>
    public virtual void GetAttTiChuHHPetTarget()
    {
        if (CQGameVariable.petDic.Count >= 1)
        {
            float dis = disMaxZidong;
            petTiChuHHTarObj = null;
            foreach (var item in CQGameVariable.petDic)
            {
                if (item.Value.isdead)
                {
                    continue;
                }
                Log.log("key:" + item.Key + " value:" + item.Value);
                if (CQGameVariable._cqRoleBase.petIdSelf.Equals(item.Key) && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                {
                    //自己的狗不攻击
                    Log.error("自己的狗");
                    continue;
                }
                if (CQGameVariable.PetGuildDic.ContainsKey(item.Key))
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, item.Value.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, item.Value.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, item.Value.transform.position);
                        petTiChuHHTarObj = item.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same as GetAttPetTarget, additionally skipping pets listed in PetDuiWuDic.
    /// </summary>
    public virtual void GetAttTiChuZDPetTarget()
    {
        if (CQGameVariable.petDic.Count >= 1)
        {
            float dis = disMaxZidong;
            petTiChuZDTarObj = null;
            foreach (var item in CQGameVariable.petDic)
            {
                if (item.Value.isdead)
                {
                    continue;
                }
                Log.log("key:" + item.Key + " value:" + item.Value);
                if (CQGameVariable._cqRoleBase.petIdSelf.Equals(item.Key) && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id))
                {
                    //自己的狗不攻击
                    Log.error("自己的狗");
                    continue;
                }
                if (CQGameVariable.PetDuiWuDic.ContainsKey(item.Key))
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, item.Value.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, item.Value.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, item.Value.transform.position);
                        petTiChuZDTarObj = item.Value;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Scans bossDic for the nearest living boss inside disMaxZidong; the cache is cleared only
    /// when bossDic is non-empty.
    /// </summary>
    public virtual void GetAttBossTarget()
    {
        if (CQGameVariable.bossDic.Count >= 1)
        {
            float dis = disMaxZidong;
            bossTarObj = null;
            foreach (MonsterBase mbase in CQGameVariable.bossDic.Values)
            {
                if (mbase.isdead)
                {
                    continue;
                }
                if (Vector3.Distance(transform.position, mbase.transform.position) < disMaxZidong)
                {
                    if (Vector3.Distance(transform.position, mbase.transform.position) < dis)
                    {
                        dis = Vector3.Distance(transform.position, mbase.transform.position);
                        bossTarObj = mbase;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The target must first pass the base getisEnemy test on its IdSelf, so it needs a
    /// CQ_Base_Role component. It must then lie within radius and within half the angle of
    /// attacker.forward in full 3D. Example with angle 60 and radius 3: a target 2 away at 25
    /// degrees hits, and one at 35 degrees misses.
    /// </summary>
    public virtual bool UmbrellaAttact(Transform attacker, Transform attacked, float angle, float radius)
    {
        if (getisEnemy(attacked.GetComponent<CQ_Base_Role>().IdSelf))
        {
            Vector3 sawAttackAttacked = attacked.position - attacker.position;
            if (sawAttackAttacked.magnitude < radius && Vector3.Angle(attacker.forward, sawAttackAttacked) < angle * 0.5f)
            {
                return true;
            }
        }
        return false;

    }

    /// <summary>
    /// Moves the Animator into attack state and plays the table's self sound at the role's
    /// position. Movement is locked through StopMove and the slot cooldown started (skipped for id
    /// 0). A pooled target effect is spawned unless TargetAnimation is "" or "1".
    /// </summary>
    public virtual void PlayAttack(string str, int skillid)
    {
        anim.SetBool(CQStringConst.AnimWalk, false);
        anim.SetBool(CQStringConst.AnimIdle,false);
        anim.SetTrigger(str);
        anim.SetBool(CQStringConst.AnimAttackIdle, true);
       _cq_info_magicatt = GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillid / 100);
        if (_cq_info_magicatt != null)
        {
            if (_cq_info_magicatt.SelfAnimation != null)
            {
                MonoSingleton<D_SoundManager>.Instance.PlayPointEffect(_cq_info_magicatt.SelfAnimation, this.transform.position, 1f);
            }

        }
        StopMove();
        if (skillid != 0)
        {
            skillcds[BriraTroHelper.GetSkillBUT(skillid / 100)].StartCD();
        }
        if (_cq_info_magicatt.TargetAnimation != "" && !_cq_info_magicatt.TargetAnimation.Equals("1"))
        {
            texiao = Singleton<ObjectPool>.Instance.SwpanObject(_cq_info_magicatt.TargetAnimation, transform.position, Quaternion.identity, 2);
            texiao.transform.SetParent(CQGameVariable.Pool.transform);

        }

    }

    public override void PlayWalk()
    {
        base.PlayWalk();
        // Adds role sound 7 on every walk animation call.
        MonoSingleton<D_SoundManager>.Instance.PlayAudioRole(7, MyAudioSource,1f,false);
    }

    public override void PlayDead()
    {
        base.PlayDead();
        // The death sound depends on job parity: an even job (e.g. 2) plays role sound 5 and an
        // odd job plays 4.
        if (CQGameVariable._cqRoleBase.job % 2 == 0)
        {
            MonoSingleton<D_SoundManager>.Instance.PlayAudioRole(5, MyAudioSource,1f,false);
        }
        else
        {
            MonoSingleton<D_SoundManager>.Instance.PlayAudioRole(4, MyAudioSource,1f,false);
        }

        


    }

    //行会id是不是队友
    public bool getZhiYuAndFang(int id)
    {
        // A team member always counts; a guild member counts only while the player's mapId is 100.
        if (CQGameVariable.DuiwuRoleDic.ContainsKey(id))
        {
            return true;
           
        }
        if (CQGameVariable.HanghuiRoleDic.ContainsKey(id) && CQGameVariable._cqRoleBase.mapId == 100)
        {
            return true;
        }
        return false;
    }
   
    
    //初始化技能攻击距离寻找距离
    public virtual void InitAttDisAndFindDis(int skillid)
    {
        // disDaoDaZidong is the reach that allows firing without walking. disMaxZidong is the
        // search radius used by every GetAtt method, so it must be set from the skill before
        // ZSTongYong runs.
        disDaoDaZidong = BriraTroHelper.instance.getSkillAttDis(skillid);
        disMaxZidong = BriraTroHelper.instance.getSkillFindDis(skillid);
    }

    //自动发招函数
    public virtual void ZSTongYong(Action call)
    {
        // getTarget refreshes the caches and GetFindTarget picks one. Within disDaoDaZidong, the
        // callback runs at once. Otherwise the target and callback are handed to OnclikMove with
        // zidongMove set, to be carried out as playSkillAc. With no target, a tip is shown.
        Log.error("父类AtcBut" + disDaoDaZidong);
        if (isdead)
        {
            return;
        }
        getTarget(0);
        if (GetFindTarget() != null)
        {
            
            if (Vector3.Distance(transform.position, GetFindTarget().transform.position) < disDaoDaZidong)
            {
                Log.error("距离太近");
                call();
                return;
            }

            _onClickMove.targetObj = GetFindTarget().gameObject;
            _onClickMove.zidongMove = true;
            _onClickMove.playSkillAc = call;
        }
        else
        {
            NoHaveTar();
        }
    }

    public virtual void ZSTongYong2(Action call)
    {
        // Like ZSTongYong, but the player's level must exceed the target's LevelSelf by at least
        // 3. Level 40 against 37 passes; against 38 the usage tip is shown and nothing moves.
        Log.error("父类AtcBut");
        if (isdead)
        {
            return;
        }
        getTarget(1);
        if (GetFindTarget() != null)
        {

            if (CQGameVariable._cqRoleBase.Level - GetFindTarget().LevelSelf() >= 3)
            {
                if (Vector3.Distance(transform.position, GetFindTarget().transform.position) < disDaoDaZidong)
                {
                    Log.error("距离太近");
                    call();
                    return;
                }

                _onClickMove.targetObj = GetFindTarget().gameObject;
                Log.error("找到攻击目标" + GetFindTarget());
                _onClickMove.zidongMove = true;
                _onClickMove.playSkillAc = call;
            }
            else
            {
                UGUIUtilTips.showTips("人物等级不足，无法使用",true);
            }
        }
        else
        {
            NoHaveTar();
        }
    }

    public void NoHaveTar()
    {
        UGUIUtilTips.showTips("无法找到攻击目标", true);
    }
    /// <summary>
    /// Horizontal direction to the target; the target's y is replaced by the role's own y, so the
    /// role turns without tilting.
    /// </summary>
    protected Vector3 dir;
    //方法函数
    public virtual void ZSTongYongPlay(int skillid, float angle, float offset = 1, string str = "Attack", string te = null)
    {
        // Faces the target, plays the attack, sends the attack packet and spawns the optional
        // effect te. After 0.3, the target is resolved again and the hit applied only if it is
        // still inside the cone of radius disDaoDaZidong plus offset. With reach 2 and offset 1,
        // that radius is 3. If the first target died, the delayed check may pick another.
        if (isdead)
        {
            Log.error("dead");
            return;
        }
        _statePlayer = StatePlayer.Attack;
        Log.error("执行攻击动作");
        if (GetFindTarget() != null)
        {
         
            dir = (new Vector3(GetFindTarget().transform.position.x, transform.position.y, GetFindTarget().transform.position.z) - transform.position).normalized;
            transform.rotation = Quaternion.LookRotation(dir);
            PlayAttack(str, skillid);
            // The current position is passed both as end position and as skill direction.
            SendAtcPu(transform.position, transform.eulerAngles, transform.position, skillid, GetFindTarget().IdSelf);
            _onClickMove.isMove = false;
            if (te != null)
            {
                jianfaTexiao = Singleton<ObjectPool>.Instance.SwpanObject(te, transform.position, transform.rotation,2);
                jianfaTexiao.GetComponent<EffectBase>().Init(this, skillid);
            }

            DTime.ExecuteAfterSeconds(0.3f, () =>
            {
                
                if (GetFindTarget() && UmbrellaAttact(transform, GetFindTarget().transform, angle, disDaoDaZidong + offset))
                {
                    roleAcHit(skillid, GetFindTarget().IdSelf);
                }
            });
            Log.error(te != null);
           
        }
        else
        {
            NoHaveTar();
        }

    }

    protected GameObject texiao;
    public GameObject jianfaTexiao;

    //战普
    public virtual void AcSkill1()
    {
        // Distances must come from skill1 before ZSTongYong, which reads them.
        InitAttDisAndFindDis(skill1);
        ZSTongYong(PlaySkill1);
        
    }

    public virtual void PlaySkill1()
    {

        // Slot 1 attack: 60-degree cone, offset 1, default attack trigger and the pooled effect
        // named zhanpu.
        ZSTongYongPlay(skill1, zhanpuAngle,1, CQStringConst.AnimAttack, "zhanpu");
        
    }
    //半月
    public virtual void AcSkill2()
    {
        
        // The base versions of skills 2 to 9 only guard against death and do nothing else;
        // subclasses override them.
        Log.error("父类AcSkill2");
        if (isdead)
        {
            
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill2()
    {
        if (isdead)
        {
            return;
        }
        
    }

    //刺杀
    public virtual void AcSkill3()
    {
       
        Log.error("父类AcSkill3");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill3()
    {
        if (isdead)
        {
            return;
        }
        
    }


    //野蛮
    public virtual void AcSkill4()
    {
       
        Log.error("父类AcSkill4");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill4()
    {
        if (isdead)
        {
            return;
        }
        
    }

    //移动函数
    public virtual void YeManMove(float time)
    {
       
    }

    //烈火
    public virtual void AcSkill5()
    {
        
        Log.error("父类AcSkill5");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill5()
    {
        if (isdead)
        {
            return;
        }
        
    }

    //刑天
    public virtual void AcSkill6()
    {
       
        Log.error("父类AcSkill6");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill6()
    {
        if (isdead)
        {
            return;
        }
        
    }

    //地裂斩
    public virtual void AcSkill7()
    {
      
        Log.error("父类AcSkill7");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill7()
    {
        if (isdead)
        {
            return;
        }
       
    }

    //斩破
    public virtual void AcSkill8()
    {
      
        Log.error("父类AcSkill8");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill8()
    {
        if (isdead)
        {
            return;
        }
        
    }

    //神剑
    public virtual void AcSkill9()
    {
      
        Log.error("父类AcSkill9");
        if (isdead)
        {
            Log.error("dead");
            return;
        }
    }

    public virtual void PlaySkill9()
    {
        if (isdead)
        {
            return;
        }
        
    }
    //发包入口
    public virtual void SendAtcPu(Vector3 _posEnd, Vector3 _roEnd, Vector3 _skilldir, int a, int target = 1)
    {
        // Vectors are sent as their default ToString with the parentheses removed, so (x, y, z)
        // becomes "x, y, z" at whatever precision ToString uses. typeId 1 marks a player sender,
        // and the send takes no response callback.
        JsonCommand command = new JsonCommand("fight.roleSendAc");
        command.appendParam("skillId", a);
        command.appendParam("posEnd", _posEnd.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("roEnd", _roEnd.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("skillDir", _skilldir.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("targetId", target); //目标ID
        command.appendParam("typeId", 1); //玩家
        command.appendParam("id", CQGameVariable._cqRoleBase.id);
        GameAuxiliary.sendData(command);
    }

    /// <summary>
    /// Reports only whether the response succeeded.
    /// </summary>
    public virtual bool SendAtcCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {


            return true;

        }
        return false;
    }







    /// <summary>
    /// Sync state for OnUpdate: timer is the last send time, posStar and quaStar start the next
    /// segment, and posEnd and quaEnd are the latest sample.
    /// </summary>
    protected float timer;
    protected Vector3 posStar = Vector3.zero;
    protected Vector3 roStar = Vector3.zero;
    protected Vector3 posEnd = Vector3.zero;
    protected Vector3 roEnd = Vector3.zero;
    protected Quaternion quaStar;
    protected Quaternion quaEnd;
    /// <summary>
    /// Set after 10 of accumulated idle time in OnUpdate, blocking sendMove until
    /// JoyStickControlMove clears it.
    /// </summary>
    [HideInInspector]
    public bool isTingZhiSendMove;
    protected float jishiTime;
    protected bool sign = false;
    /// <summary>
    /// Set by sendTelepor and cleared only by OnStart in this class; while true, sendMove sends
    /// nothing.
    /// </summary>
    protected bool isStopSend;
    protected bool enterHit;
    //玩家移动同步函数
    protected Quaternion oldQua;
    /// <summary>
    /// Every tongbuTime, samples position, euler angles and child 0's rotation as the segment end,
    /// then sends start to end. It sets sign so the next frame moves the start up to this end.
    /// Standing still makes start equal end, so jishiTime grows until it passes 10 and sending
    /// stops; each successful sendMove resets it to 0.
    /// </summary>
    public virtual void OnUpdate()
    {
        if (sign)
        {
            posStar = oldPosEnd;
            roStar = oldRoEnd;
            quaStar = oldQua;
            sign = false;

        }


        if(Vector3.Distance(posStar,posEnd) == 0)
        {
            jishiTime += Time.deltaTime;

            if (jishiTime > 10)
            {
                isTingZhiSendMove = true;
            }
        }

        if (Time.time - timer >= CQGameVariable.tongbuTime)
        {
            timer = Time.time;
            posEnd = transform.position;
            roEnd = transform.eulerAngles;
            quaEnd =transform.GetChild(0).rotation;
            sign = true;
            oldRoEnd = roEnd;
            oldPosEnd = posEnd;
            oldQua = quaEnd;
            sendMove(posStar, quaStar, posEnd, quaEnd, _speed,1);
        }

    }

    //瞬移
    public virtual void sendTelepor(Vector3 _posStart1, Vector3 _posEnd1)
    {
        // Sends one segment from _posStart1 to _posEnd1, then sets isStopSend, so the periodic
        // sync sends nothing afterward.
        sendMove(_posStart1, quaStar, _posEnd1, quaEnd, _speed, 1);
        isStopSend = true;
    }

    public virtual void sendMove(Vector3 _posStart,Quaternion _roStar,Vector3 _posEnd,Quaternion _roEnd,float speed,int isMove = 1)
    {
        // A send is skipped when the role is dead, idle-stopped or stopped by teleport; only a
        // real send resets the idle counter.
        if (isdead)
        {
            return;
        }
        if (isTingZhiSendMove)
        {
            return;
        }
        if (isStopSend)
        {
            return;
        }
        jishiTime = 0;
        JsonCommand command = new JsonCommand("fight.roleMove");
        command.appendParam("posStar", _posStart.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("roStar", _roStar.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("posEnd", _posEnd.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("roEnd", _roEnd.ToString().Replace("(", "").Replace(")", "")); 
        command.appendParam("speed", speed);
        command.appendParam("id", CQGameVariable._cqRoleBase.id);
        command.appendParam("typeId", 1);
        GameAuxiliary.sendData(command);
    }
    public virtual void sendMoveDir(Vector3 _dir, Quaternion _roEnd, float speed, float timer, int id)
    {
        if (isdead)
        {
            return;
        }
        // Unlike sendMove, this sends the server time from
        // GameVariable.getServerCurrentDateHaoMiao and waits for a response through
        // sendMoveDirCheck_BlackCall.
        JsonCommand command = new JsonCommand("fight.moveDir");
        command.appendParam("dir", _dir.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("roEnd", _roEnd.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("speed", speed);
        command.appendParam("times", GameVariable.getServerCurrentDateHaoMiao());
        command.appendParam("id", CQGameVariable._cqRoleBase.id);
        command.appendParam("typeId", 1);
        GameAuxiliary.sendDataWait(command, sendMoveDirCheck_BlackCall);
    }

    /// <summary>
    /// Both callbacks only report whether the response succeeded.
    /// </summary>
    public virtual bool sendMoveDirCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }

    public virtual bool sendMoveCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Resolved through the global _cqRoleBase on every read, so it follows whichever role record
    /// is current.
    /// </summary>
    public CQPropertyBase CqPropertyBase
    {
        get
        {
            return CQGameVariable._cqRoleBase._cqPropertyBase;
        }
    }
    /// <summary>
    /// Reports a monster's segment: typeId 2 and the caller-supplied id instead of the player's,
    /// sent with a timestamp and waiting for a reply.
    /// </summary>
    public virtual void sendMonsterMove(Vector3 _posStart, Quaternion _roStar, Vector3 _posEnd, Quaternion _roEnd, float speed, int id)
    {
        if (isdead)
        {
            return;
        }
        JsonCommand command = new JsonCommand("fight.monsterMove");
        command.appendParam("posStar", _posStart.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("roStar", _roStar.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("posEnd", _posEnd.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("roEnd", _roEnd.ToString().Replace("(", "").Replace(")", ""));
        command.appendParam("speed", speed);
        command.appendParam("times", GameVariable.getServerCurrentDateHaoMiao());
        command.appendParam("id", id);
        command.appendParam("typeId", 2);
        GameAuxiliary.sendDataWait(command, sendmonsterMoveCheck_BlackCall);
    }

    public virtual bool sendmonsterMoveCheck_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 掉落拾取
    /// </summary>
    /// <param name="gridId"></param>
    /// <param name="itemId"></param>
    /// <param name="belongRole"></param>
    public virtual void sendpickItem(int gridId,int itemId,int belongRole)
    {
        // CQGameSet.isPickup must accept the item id. The drop must then belong to the player
        // (getJudgeRoleId), to nobody (0) or to a team member. Only gridId is sent; itemId is
        // remembered for the reply.
        Log.log("belongRole" + belongRole);
        if (CQGameSet.isPickup(itemId))
        {

            if(CQGameVariable.getJudgeRoleId(belongRole) || belongRole == 0 || CQGameVariable.DuiwuRoleDic.ContainsKey(belongRole))
            {
                JsonCommand command = new JsonCommand("mon.pickItem");
                command.appendParam("gridId", gridId);
                pickItemId = itemId;
                GameAuxiliary.sendDataWait(command, sendpickItem_BlackCall);
            }
            else
            {
                UGUIUtilTips.showTips("该装备不属于您", true);
            }
           
        }
        else
        {
            Log.error("品质不符合拾取或者不属于我");
        }
        
    }

    /// <summary>
    /// On success, announces the remembered pickItemId in system chat with its quality color. A
    /// missing table record still counts as success but posts nothing.
    /// </summary>
    public virtual bool sendpickItem_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            cq_info_stditems mcq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, pickItemId);
            if (mcq_info_stditems != null)
            {
                CQGameSet.addSysTemChat("获得"+ GameColor.getQualityColorsUGUIStringLable((colorType)mcq_info_stditems.Quality, mcq_info_stditems.Name));
            }
           
            return true;
        }
        return false;
    }
    //碰撞函数
    public virtual void colleiderTriItem(Collider other)
    {
        // A pick is sent only when pickCdTime equals pickChuShiCdTime; waitePick is set just
        // before sending.
        if (other.tag.Contains(CQStringConst.Item))
        {
            Log.error("道具"+ other.name);
            if (CQGameVariable.pickCdTime == CQGameVariable.pickChuShiCdTime)
            {
                CQGameVariable.waitePick = true;
                CQItem itemBase = other.GetComponent<CQItem>();
                sendpickItem(itemBase._cqItemData.GridId, itemBase._cqItemData.ItemInfoId, itemBase._cqItemData.BelongRoleId);
                Log.error("发送拾取命令");
            }
            
           
            
            
        }
    }

    /// <summary>
    /// Sends a pick for only the first item found within radius 5, so repeated calls are needed to
    /// collect several. list is assigned the shared tempMonsters instance, so the Clear and Remove
    /// here also change that list.
    /// </summary>
    public virtual void PickItemAuto()
    {
        list.Clear();
        list = GetTargetByCondition(5, transform);
        if (list.Count > 0)
        {

            sendpickItem(list[0]._cqItemData.GridId, list[0]._cqItemData.ItemInfoId, list[0]._cqItemData.BelongRoleId);
            list.Remove(list[0]);
            Log.error("发送拾取命令");
        }
        else
        {
            Log.error("发送拾取空空命令");
        }
    }

    protected List<CQItem> list = new List<CQItem>();
    protected List<CQItem> tempMonsters = new List<CQItem>();
    /// <summary>
    /// Queries layer 12 and returns the reused tempMonsters field, so each call replaces what the
    /// previous caller received. Items on the role's own object are not excluded, unlike the
    /// generic overload.
    /// </summary>
    public virtual List<CQItem> GetTargetByCondition(float mCurDis, Transform target)
    {
        tempMonsters.Clear();
        Collider[] player = Physics.OverlapSphere(target.position, mCurDis, 1 << 12);
        for (int i = 0; i < player.Length; i++)
        {
            CQItem statu = player[i].GetComponent<CQItem>();
            if (statu != null && player[i] != null)
            {
                if (!tempMonsters.Contains(statu))
                {
                    tempMonsters.Add(statu);
                }

            }
        }
        return tempMonsters;
    }
    /// <summary>
    /// 获取在目标位置指定范围内，指定Layer上的目标
    ///mCurDis范围大小，target中心,layer目标所在的Layer
    /// </summary>
    public virtual List<T> GetTargetByCondition<T>(float mCurDis, Transform target, int layer)
    {
        // A new list is returned per call. Colliders on this role's own GameObject are excluded,
        // and Contains keeps one entry when an object has several colliders.
        List<T> monsters = new List<T>();
        monsters.Clear();
        Collider[] player = Physics.OverlapSphere(target.position, mCurDis, 1 << layer);
        for (int i = 0; i < player.Length; i++)
        {
            T statu = player[i].GetComponent<T>();
            if (statu != null && player[i] != null)
            {
                if (player[i].gameObject != gameObject)
                {
                    if (!monsters.Contains(statu))
                    {
                        monsters.Add(statu);
                    }
                }

            }
        }
        return monsters;

    }

    public virtual void colleiderGuoTuItem(Collider other)
    {
        // Shows the loading screen, then teleports to guotuId plus 1, so guotuId 3 passes map
        // argument 4.
        if (other.tag.Contains(CQStringConst.GuoTu))
        {
            Log.error("guotu" + other.name);
            int id = other.GetComponent<GuoTuDian>().guotuId;
            loadingCon.Instance.setBool(true);
            BriraTroHelper.instance.teleporMap(id + 1, 0);
            

        }
    }

    public virtual void colleiderAddExpStayItem(Collider other)
    {
        // While the role stays inside a trigger whose tag contains AddExp_3, the global multiplier
        // is held at 2.
        if (other.tag.Contains(CQStringConst.AddExp_3))
        {
            CQGameVariable.MulPaodian_Num = 2;
        }
    }

    /// <summary>
    /// Any trigger exit resets the multiplier to 1, regardless of the collider's tag.
    /// </summary>
    public virtual void colleiderAddExpExitItem(Collider other)
    {
        CQGameVariable.MulPaodian_Num = 1;
    }

    /// <summary>
    /// Layer 8 counts unless it is the role's own object, and layer 9 needs a tag containing
    /// Monster. Layer 10 counts only when the player has an entry in petDicFrom and the collider's
    /// role is not the player's own pet.
    /// </summary>
    public bool CanHit(Collider collider)
    {
        if (collider.gameObject.layer == 8 && collider.gameObject!= gameObject)
        {
            Log.error(collider.gameObject == gameObject);
            return true;
        }
        if (collider.gameObject.layer == 9 && collider.tag.Contains(CQStringConst.Monster ))
        {
            return true;
        }
        if(collider.gameObject.layer == 10 && CQGameVariable.petDicFrom.ContainsKey(CQGameVariable._cqRoleBase.id) && !CQGameVariable._cqRoleBase.petIdSelf.Equals(collider.GetComponent<CQ_Base_Role>().IdSelf))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Trigger handling runs only while CQGameVariable.isInPlayerMap is true; elsewhere, item
    /// pickup and map transfer are ignored.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {

        if (other != null)
        {
            if (CQGameVariable.isInPlayerMap)
            {
                colleiderTriItem(other);
                colleiderGuoTuItem(other);
            }
        }
    }
    
    public virtual void OnTriggerStay(Collider other)
    {

        if (other != null)
        {
            if (CQGameVariable.isInPlayerMap)
            {
                colleiderAddExpStayItem(other);
               
               
            }
        }
    }

    

    public virtual void OnTriggerExit(Collider other)
    {
        if (other != null)
        {
            if (CQGameVariable.isInPlayerMap)
            {
                colleiderAddExpExitItem(other);
            }
        }
    }

    public virtual void AttackStyle()
    {
        AttackType _cqAttacType = CQGameVariable._cqAttacType;
        switch (_cqAttacType)
        {
            case AttackType.heping:
                //怪物
                break;
            case AttackType.shane:
                //沙巴克其他人

                break;
            case AttackType.gongji:

                break;
            case AttackType.hanghui:

                break;
            case AttackType.zudui:
                break;
        }
       
    }

   

    
    /// <summary>
    /// Each slot handler routes its click through TongYiBUT with that slot's delegate.
    /// </summary>
    public void Skill1BUT(GameObject go)
    {
        TongYiBUT(go, skillCall1);
    }

    //判断蓝量
    public virtual bool judgeMP(int skillId)
    {
        // Compares current MP with the Expend of the final skill id, whose record must exist. With
        // MP 10 and Expend 15, it shows the tip, switches auto attack off and returns false.
        _cq_info_magic = GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, BriraTroHelper.GetSkillIdZuiZhong(skillId));
        if (CqPropertyBase.dicPro[CQPropertyEnum.currentMP] < _cq_info_magic.Expend)
        {
            Log.error("蓝量不够" + skillId);
            UGUIUtilTips.showTips("蓝量不够",true);
            openAutoAttack = false;
            return false;
        }
        return true;
    }
    public void Skill2BUT(GameObject go)
    {
        TongYiBUT(go, skillCall2);
    }

    public void Skill3BUT(GameObject go)
    {
        TongYiBUT(go, skillCall3);
    }

    public void Skill4BUT(GameObject go)
    {
        TongYiBUT(go, skillCall4);
    }

    public void Skill5BUT(GameObject go)
    {
        TongYiBUT(go, skillCall5);
    }

    public void Skill6BUT(GameObject go)
    {
        TongYiBUT(go, skillCall6);
    }

    //同意技能

    public void TongYiBUT(GameObject go, Action call)
    {
        // Checks run in order: a null delegate is ignored; the slot's SkillCD fillAmount must be
        // exactly 1; the joystick must not be moving; judgeMP must pass. Only then does the
        // delegate run.
        if (call != null)
        {
            if(go.GetComponent<SkillCD>().fillAmount != 1)
            {
                return;
            }
            if (!isJoyMoveing)
            {
                if (judgeMP(go.GetComponent<SkillCD>().skillId))
                {
                    call();
                }
                else
                {
                    openAutoAttack = false;
                }
            }
            else
            {
                Log.error("正在移动");
            }
        }
    }


    /// <summary>
    /// Clears the long-press flag when set; otherwise it does nothing.
    /// </summary>
    public void quxiaoOnclik()
    {
        if (isChangAn)
        {
            isChangAn = false;
            return;
        }
    }
}
