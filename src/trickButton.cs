/*
 * Drives a battle skill button: a tap tries to cast the skill set by myTypeId and myTickSkillid,
 * and holding longer than durationThreshold opens the detail view instead. Pointer events record
 * the press state, and Update checks it each frame so that onLongPress fires once per press.
 * OnPointerClick skips onClick when that press has already fired it. buttonvibration starts a
 * short bounce and a half-second tilt toward the pointer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using WW;

public class trickButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerClickHandler
{
    Transform mTrans;
    /// <summary>
    /// Rest rotation captured in Start; every tilt is applied on top of it, so tilts never build
    /// up.
    /// </summary>
    Quaternion mStart;
    /// <summary>
    /// Largest tilt in degrees: x limits yaw and y limits pitch.
    /// </summary>
    public Vector2 range = new Vector2(5f, 3f);
    Vector2 mRot = Vector2.zero;
    public bool buttonviBool = false;
    private float buttonviTime;

    public float durationThreshold = 1.0f;
    public UnityEvent onLongPress = new UnityEvent();
    public UnityEvent onClick = new UnityEvent();
    private bool isPointerDown = false;
    private bool longPressTriggered = false;
    private float timePressStarted;
    public int myTypeId;
    public int myTickSkillid;

    public GameObject killButtonNovice;

    void Start()
    {
        setKillButtonNovice(false);
        mTrans = transform;
        mStart = mTrans.localRotation;
        // Looked up once and captured by the click handler below, which uses it for both the map
        // check and the cast.
        BattleTurnSystem itBattleTurnSystem = GameObject.FindObjectOfType<BattleTurnSystem>();
        // Long press opens the trick view and loads it with this button's card type and skill ids.
        onLongPress.AddListener(() =>
        {
            Log.error("长按方法");
            gameManagerUI_2 itgameManagerUI = GameObject.FindObjectOfType<gameManagerUI_2>();
            if(itgameManagerUI != null){
                itgameManagerUI.useTricViewShow(true);
            }
            trickView itUseTshiView = GameObject.FindObjectOfType<trickView>();
            if(itUseTshiView != null){
                itUseTshiView.init(myTypeId,myTickSkillid);
            }

        });

        onClick.AddListener(()=>{
             /*********教学代码--2*********/
                        if(PadGameVariable.checkpointId == 91003){
                            if(padnovice.havaNoviceType(21) != 2){
                                if (padnovice.havaNoviceType(21) == 1)
                                {
                                    padnovice.endPearlThree();
                                    SdkManager.Instance.CountUmeng(25);
                                }else{
                                    return;
                                }
                            }
                            
                        }
                        /*********教学代码--2*********/

              GameObject[] itenemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");

                // The cast is refused outside battle, while the map runs, during a drag, at zero
                // health, or when no object is tagged EnemyUnit.
                if (PadGameVariable.isTheBattle == false ||  itBattleTurnSystem.isMapRunning || PadGameVariable.DragAndDrop == true || PadGameVariable.health <= 0 || itenemyUnits.Length == 0)
                {
                    return;
                }

                DBInfoskill itInfoskill = DBInfoskill.Get(myTickSkillid);
                    // The stored energy for the card type must reach the skill's cost; for
                    // example, 3 stored against a cost of 4 shows the tip for string id 16
                    // instead.
                    if(padGameSet.getIdEliminateEnergyNum(myTypeId) >= itInfoskill.energy){
                    itBattleTurnSystem.LaunchAttackSkillButton(myTickSkillid,myTypeId);

                        padGameSet.setEliminateEnergyValue(myTypeId,padGameSet.getIdEliminateEnergyNum(myTypeId));
                        // After a cast, the hero head display refreshes and the trick view is
                        // hidden, but only if those UI objects exist.
                        gameManagerUI itheadhero = GameObject.FindObjectOfType<gameManagerUI>();
                        if(itheadhero != null){
                            itheadhero.headImageFillListShow(myTypeId,myTickSkillid);
                        }
                        gameManagerUI_2 itgameManagerUI = GameObject.FindObjectOfType<gameManagerUI_2>();
                        if(itgameManagerUI != null){
                            itgameManagerUI.useTricViewShow(false);
                        }
                    SoundManager.Instance.PlayAudioEffect(25);
                    }else{
                        //弹出不足的提示
                        UGUIUtilTips.showTips(GameMoreLanguage.getTranslationStrId(16),true);
                        Log.log("能量不足");
                    }
        });
    }
    

    /// <summary>
    /// The handlers read both ids when they run, so calling this after Start still takes effect.
    /// </summary>
    public void init(int itTypeId,int itTickSkillid){
        myTypeId =  itTypeId;
        myTickSkillid = itTickSkillid;
    }

    void Update()
    {
        // The tilt runs for 0.5 seconds after buttonvibration and eases the rotation toward the
        // pointer's offset from the screen centre.
        if(buttonviBool){
            buttonviTime += Time.deltaTime;
            if(buttonviTime >= 0.5f){
                buttonviBool = false;
                buttonviTime = 0;
            }
            Vector3 pos = Input.mousePosition;
            float halfWidth = Screen.width * 0.5f;
            float halfHeight = Screen.height * 0.5f;
            // The offset is scaled to -1..1: on a screen 1000 wide, x = 750 gives 0.5, so the yaw
            // heads toward 0.5 * 5 = 2.5 degrees.
            float x = Mathf.Clamp((pos.x - halfWidth) / halfWidth, -1f, 1f);
            float y = Mathf.Clamp((pos.y - halfHeight) / halfHeight, -1f, 1f);
            mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);
            mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
        }

         // longPressTriggered stops repeats until the next OnPointerDown clears it.
         if (isPointerDown && !longPressTriggered && Time.time - timePressStarted > durationThreshold)
        {
            Log.error("开始长按");
            longPressTriggered = true;
            onLongPress.Invoke();
        }
    }

    /// <summary>
    /// Moves the object up 0.2 units over 0.1 s, then back to the saved position over 0.5 s, while
    /// Update tilts it.
    /// </summary>
    public void buttonvibration(){
        buttonviBool = true;
        Vector3 wouldPos = base.gameObject.transform.position;
        iTween.MoveTo(base.gameObject,iTween.Hash("time",0.1f,"position",wouldPos+new Vector3(0,0.2f,0)));
            
        DTime.ExecuteAfterSeconds(0.1f, delegate {
            iTween.MoveTo(gameObject,iTween.Hash("time",0.5f,"position",wouldPos));
        });
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        timePressStarted = Time.time;
        isPointerDown = true;
        longPressTriggered = false;
    }
    
    /// <summary>
    /// Release undoes the useTricViewShow(true) from a long press and also hides the instructions.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;
        gameManagerUI_2 itgameManagerUI = GameObject.FindObjectOfType<gameManagerUI_2>();
        if(itgameManagerUI != null){
            itgameManagerUI.tickskillinstructionsShow(false);
            itgameManagerUI.useTricViewShow(false);
        }
    }
    
    /// <summary>
    /// Leaving the button ends the press, so sliding off cancels a pending long press; unlike
    /// release, it leaves useTricViewShow untouched.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        isPointerDown = false;
        gameManagerUI_2 itgameManagerUI = GameObject.FindObjectOfType<gameManagerUI_2>();
        if(itgameManagerUI != null){
            itgameManagerUI.tickskillinstructionsShow(false);
        }
    }

    /// <summary>
    /// A press that has already fired the long press does not also cast on release.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData){
         if (!longPressTriggered)
       {
           onClick.Invoke();
       }
    }

    /// <summary>
    /// Buttons without a tutorial marker can call this safely, and Start calls it to hide the
    /// marker.
    /// </summary>
    public void setKillButtonNovice(bool isShow){
        if(killButtonNovice != null){
            killButtonNovice.SetActive(isShow);
        }
    }
}
