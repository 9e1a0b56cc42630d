/*
 * Keeps a unit's head badge in the battle UI pinned above its owner. Update fills the blood bar
 * from UnitStats.bloodPercent, moves the RectTransform to the battle camera's screen point of the
 * owner plus its hpPos offset, and hides the badge once the owner is gone or dead. For enemies,
 * Update also calls init_in, which uses setInCount to count rounds to the next non-zero skillList
 * entry. init_in passes that count to setLnText, which shows it in ln and flashes red at zero or
 * pulses green through gradientColor. lnCount, flashing and flahing_0 carry state between these
 * calls, and the pointer handlers raise onClick.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// UI角色头像更新.
/// 血量显示,血条显示,这里考虑后期是否区分小怪和boss等
/// </summary>
#region 默认
public class BloodUpdate : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerClickHandler
{
    public GameObject viewGame;

    public GameObject owner;
    public Image ownerBloodFill;

    private BattleUIManager uiManager;

    private Vector3 playerBlood3DPosition;
    private Vector2 playerBlood2DPosition;

    private Camera battleCamera;
    private Camera mainCamera;

    public GameObject lnBack;
    public Text ln;
    /// <summary>
    /// Holds the last countdown value shown, which is one less than the displayed number. The value
    /// 999 marks that setLnText has not run since the last OnEnable.
    /// </summary>
    public int lnCount;

    public Image headIcon;


    /// <summary>
    /// While set, Update pulses ln every 0.3 s; init_in_zore and every later setLnText redraw clear
    /// it.
    /// </summary>
    private bool flashing;
    private float flashingTime;
    /// <summary>
    /// While true, Update calls init_in every frame; init_in_zore clears it and init_in_zoreClose
    /// sets it again.
    /// </summary>
    private bool flahing_0=true;

    //选中图标
    public GameObject selectedGame;

    private DBInfocardnew itDBInfocardnew;

    //按钮：清怪
    public Button selfButton;

    private void Start()
    {
        // 初始化控件
        selectedGame.SetActive(false);

        if (selfButton != null)
        {
            selfButton.onClick.AddListener(clickSelfInit);
        }

        UnitStats myUnitStats = owner.GetComponent<UnitStats>();
        if (myUnitStats != null)
        {
            // itDBInfocardnew stays null when owner has no UnitStats, and Update then places the
            // badge at the owner's position with no offset.
            itDBInfocardnew = DBInfocardnew.Get(myUnitStats.heroId);
            DBPadbead itDBPadbead = DBPadbead.Get(30000 + itDBInfocardnew.arms);
            
            headIcon.sprite = UtilPic.setUGUISprite("UI/zdui/" + itDBPadbead.typeicon);
        }


        // GameObject.Find returns null when no active object has the name, so the GetComponent
        // call after it throws if BattleUIManager, Camera or Main Camera is missing.
        uiManager = GameObject.Find("BattleUIManager").GetComponent<BattleUIManager>();
        battleCamera = GameObject.Find("Camera").GetComponent<Camera>();
        mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();

    }

    private void OnEnable()
    {
        // Resets the sentinel so the first setLnText after each enable takes its first-time branch
        // and always redraws.
        lnCount = 999;
    }


    public float durationThreshold = 1.0f;//按住时长限制（考虑远古的只有一半的限制时长）

    public UnityEvent onLongPress = new UnityEvent();
    public UnityEvent onClick = new UnityEvent();

    private void Update()
    {
        // Checked first because every later step dereferences owner.
        if (owner == null)
        {
            gameObject.SetActive(false);
            return;
        }

        // Re-applied every frame, so viewGame stays hidden for as long as
        // PadGameVariable.isTheKill is true and reappears as soon as it turns false.
        if (PadGameVariable.isTheKill == true)
        {
            viewGame.SetActive(false);
        }
        else
        {
            viewGame.SetActive(true);
        }


        // Frame time accumulates until it reaches 0.3 s. The number then snaps to 0.9 scale and
        // tweens back to 1 over 0.3 s, and it turns red 0.1 s after being set white. The timer
        // then restarts from zero.
        if (flashing)
        {
            flashingTime += Time.deltaTime;
            if (flashingTime >= 0.3f)
            {
                ln.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                iTween.ScaleTo(ln.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.3f, "oncompleteparams", "end", "oncompletetarget", ln.gameObject, "easeType", iTween.EaseType.easeInOutQuint));
                gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Red), 0.1f);
                flashingTime = 0;
            }
        }

        // Only units tagged PlayerUnit or EnemyUnit are followed; any other tag leaves the badge
        // where it was.
        if (owner.tag == "PlayerUnit" || owner.tag == "EnemyUnit")
        {
            // 世界坐标转屏幕坐标
            if (battleCamera == null)
            {
                Log.log("battleCamera == null");
                // Returning here also skips the death check below for as long as the camera is
                // missing.
                return;
            }
            // 血条
            ownerBloodFill.fillAmount = owner.GetComponent<UnitStats>().bloodPercent;
            // 坐标刷新
            Vector3 itPos = new Vector3(0, 0, 0);
            if (itDBInfocardnew != null)
            {
                // hpPos is a string converted to a world-space offset that is added to the owner's
                // position.
                itPos = padGameSet.strReturnVector(itDBInfocardnew.hpPos);
            }

            playerBlood3DPosition = owner.transform.position + new Vector3(itPos.x, itPos.y, itPos.z);

            if (owner.tag == "EnemyUnit")
            {
                // init_in runs every frame while flahing_0 is set. setLnText only redraws when the
                // computed value differs from lnCount, so repeated calls with an unchanged round
                // leave the display alone.
                if (flahing_0)
                {
                    init_in();
                }
            }


            // WorldToScreenPoint returns pixel coordinates with depth in z, and they are written
            // straight into the world position of the RectTransform.
            Vector3 playerBlood2DPositionNew = battleCamera.WorldToScreenPoint(playerBlood3DPosition);
            (gameObject.GetComponent<RectTransform>()).position = playerBlood2DPositionNew;
        }

        // 单位销毁时，UI组件从队列移除，id置空
        if (owner.GetComponent<UnitStats>().IsDead() || owner == null)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示怪物元素回合 有几个回合对应几个 技能
    /// </summary>
    public void init_in()
    {

        if (owner.tag == "EnemyUnit")
        {
            UnitStats myUnitStats = owner.GetComponent<UnitStats>();

            // Every '|'-separated entry must parse as an integer, or int.Parse inside setInCount
            // throws.
            string[] strs = DBInfocardnew.Get(owner.GetComponent<UnitStats>().heroId).skillList.Split('|');

            //如果回合数 小于最后一个回合数数之间
            if (PadGameVariable.waveroundCount < strs.Length - 1)
            {

                // Before the last index, the search starts at the current wave round. Example:
                // skillList "0|0|1|0" and round 1 give setInCount 2, so setLnText(1, 3) shows "2".
                int a = setInCount(strs, PadGameVariable.waveroundCount);
                if(a < 0)
                {
                    setLnText((strs.Length - 1), strs.Length - 1);
                }
                else
                {
                    setLnText(((a-1)), strs.Length - 1);
                }
            }
            else
            {
                // From the last index on, the round wraps by the list length; round 5 with four
                // entries starts the search at index 1.
                int b = PadGameVariable.waveroundCount % (strs.Length);
                if (b == 0)
                {
                    // With b at zero, starting at strs.Length skips the first loop in setInCount,
                    // so the count is taken from index 0. For "0|0|1|0" it returns 3 and the text
                    // shows "3".
                    int a = setInCount(strs, strs.Length);
                    if ((a - 1) < 0)
                    {
                        setLnText(setInCount(strs, b) - 1, (strs.Length - 1));
                    }
                    else
                    {
                        setLnText((setInCount(strs, strs.Length) - 1), (strs.Length - 1));
                    }
                }
                else
                {
                    int a = setInCount(strs, b);
                    if((a - 1) < 0)
                    {
                        setLnText(setInCount(strs, b), (strs.Length - 1));
                    }
                    else
                    {
                        setLnText((setInCount(strs, b) - 1), (strs.Length - 1));
                    }
                }
            }
        }
    }

    public void init_in_zore()
    {
        Log.error("---------------------------设置 0 回合显示");

        // Forces the enemy's countdown to read 0 in green, and stops both the flashing pulse and
        // the per-frame init_in refresh until init_in_zoreClose runs. lnCount is left as it was,
        // so afterwards the text is only rewritten when init_in computes a value other than the
        // one last stored.
        if (owner.tag == "EnemyUnit")
        {
            flashing = false;
            flahing_0 = false;
            ln.text = "0";
            gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Green), 0.1f);
        }
    }

    public void init_in_zoreClose()
    {
        // Lets Update resume calling init_in every frame.
        flahing_0 = true;
    }


    public void setLnText(int lnStr, int skillCount)
    {
        //首次创建
        if (lnCount == 999)
        {
            // The first call since OnEnable always redraws, showing lnStr + 1. When lnStr is 0, it
            // also turns on flashing and a red tint.
            ln.text = (lnStr + 1) + "";
            lnCount = lnStr;
            gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Green), 0.1f);

            if (lnStr == 0)
            {
                flashing = true;
                gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Red), 0.1f);
              
            }
        }
        else
        {
            // Later calls redraw only when the value has changed.
            if (lnCount != lnStr)
            {
                ln.text = (lnStr + 1) + "";
                lnCount = lnStr;
                if (lnStr == 0)
                {
                    flashing = true;
                    gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Red), 0.1f);
         
                }
                else if (lnStr == skillCount)
                {
                    // Reaching skillCount (init_in passes strs.Length - 1) stops flashing and
                    // pulses the background lnBack. The number turns green once that 0.3 s pulse
                    // ends.
                    flashing = false;
                    lnBack.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                    iTween.ScaleTo(lnBack.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.3f, "oncompleteparams", "end", "oncompletetarget", ln.gameObject, "easeType", iTween.EaseType.easeInOutQuint));

                    DTime.ExecuteAfterSeconds(0.3f, () =>
                    {
                        gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Green), 0.1f);
                    });
                }
                else
                {
                    flashing = false;
                    // Any other change stops flashing and plays five green pulses, scheduled 0.2 s
                    // apart at 0, 0.2, 0.4, 0.6 and 0.8 s.
                    for (int i = 0; i < 5; i++)
                    {
                        DTime.ExecuteAfterSeconds(0.2f * i, () =>
                        {
                            gradientColor(GameColor.getColor(colorType.White), GameColor.getColor(colorType.Green), 0.1f);
                            ln.gameObject.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                            iTween.ScaleTo(ln.gameObject, iTween.Hash("scale", Vector3.one, "islocal", true, "time", 0.3f, "oncompleteparams", "end", "oncompletetarget", ln.gameObject, "easeType", iTween.EaseType.easeInOutQuint));
                        });

                    }
                }
            }
        }
    }

    //设置头像UI在场上显示的回合数
    public int setInCount(string[] skillList, int denxt)
    {
        // Counts steps from denxt forward, up to and including the first non-zero entry, and
        // returns that count. If no such entry is found before the end, the search wraps to index
        // 0 while the count keeps growing. Example: "0|1|0|0" from 2 checks indices 2 and 3, then
        // 0 and 1, and returns 4. With no non-zero entry at all, the total number of checks is
        // returned.
        int k = 0;
        int s = 0;
        for (int i = denxt; i < skillList.Length; i++)
        {
            s++;
            if (int.Parse(skillList[i]) != 0)
            {
                k = 1;
                return s;
            }
        }

        if (k == 0)
        {
            for (int i = 0; i < skillList.Length; i++)
            {
                s++;
                if (int.Parse(skillList[i]) != 0)
                {
                    return s;
                }
            }
        }

        return s;
    }


    /// <summary>
    /// 动态改变回合数字的颜色
    /// </summary>
    /// <param name="colorStart">起始颜色</param>
    /// <param name="colorEnd">结束颜色</param>
    /// <param name="lerp">历时时间:秒</param>
    public void gradientColor(Color colorStart, Color colorEnd, float lerp)
    {
        // This is not a gradual blend: ln takes colorStart at once and jumps to colorEnd after
        // lerp seconds. The null check covers ln being destroyed before the delay ends.
        ln.color = colorStart;

        DTime.ExecuteAfterSeconds(
                  lerp
                  , () =>
                  {
                      if (ln != null)
                      {
                          ln.color = colorEnd;
                      }
                  });
    }

    // 新手引导箭头显示
    public Image noviceJiandou;
    public void noviceJiandouShow(bool isShow)
    {
        Log.log("设置显示箭头");
        noviceJiandou.gameObject.SetActive(isShow);
    }


    //按钮 清怪的事件
    public void clickSelfInit()
    {
        // Does nothing when owner or its UnitStats is missing.
        if ((null != owner) && (null != owner.GetComponent<UnitStats>()))
        {
            owner.GetComponent<UnitStats>().chooseGameInit();
        }
    }


    //设置显示选中图标
    public void setSelectedGame(bool isShow)
    {
        if (selectedGame != null)
        {
            selectedGame.SetActive(isShow);
        }
    }

    private bool isPointerDown = false;
    private bool longPressTriggered = false;
    private float timePressStarted = 0.0f;

    /// <summary>
    /// A release also turns off the skill instructions in a gameManagerUI_2 found in the scene, if
    /// one exists. FindObjectOfType searches the scene on every release.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;

        gameManagerUI_2 itGameManagerUI_2 = FindObjectOfType<gameManagerUI_2>();
        if (itGameManagerUI_2 != null)
        {
            itGameManagerUI_2.setSkillinstructionsBool(false);
        }
    }


    public void OnPointerExit(PointerEventData eventData)
    {
        isPointerDown = false;
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        // 只有在没有触发长按事件时才处理短按弹起事件
        if (longPressTriggered==false)
        {
            this.onClick.Invoke();
        }
    }

    /// <summary>
    /// Each press records its start time and clears longPressTriggered, which OnPointerClick checks
    /// before raising onClick.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        // 按下事件的处理
        timePressStarted = Time.time;
        isPointerDown = true;
        longPressTriggered = false;
    }

#endregion
}
