/*
 * Runs a second virtual skill stick under the same rules as JoystackCc. The knob mTrans is dragged
 * by EventTriggerListener_2 events, clamped each Update to 50 units around Origin, and its offset
 * is exposed as MovePosiNorm in x/z form. It reports to the second set of RoleController callbacks
 * (moveStart2, moveStay2, moveEnd2, OnUpLister2) and clears isCanShiFang2 on release. It shares
 * isJoyMoveing and isQuXiao with JoystackCc. Its four event handlers are not virtual.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class JoystackCc2 : MonoBehaviour
{
    protected Vector3 Origin;
    public Transform mTrans;
    protected Vector3 _deltaPos = Vector3.zero;
    protected bool _drag;
    protected Vector3 deltaPosition = Vector3.zero;
    protected float dis;
    [HideInInspector]
    protected Vector3 FiexdMovePosiNorm = new Vector3(0, 0, 500);
    [HideInInspector]
     public Vector3 MovePosiNorm = new Vector3(0, 0, 500);
    protected float MoveMaxDistance = 50f;
    protected float ActiveMoveDistance = 1f;
    /// <summary>
    /// Holds the last component to run Awake, separate from JoystackCc.instance.
    /// </summary>
    public static JoystackCc2 instance;
    public virtual void Awake()
    {
        EventTriggerListener_2.Get(this.gameObject).onDrag = OnDrag;
        EventTriggerListener_2.Get(this.gameObject).onDragOut = OnDragOut;
        EventTriggerListener_2.Get(this.gameObject).onDown = OnMoveStart;
        EventTriggerListener_2.Get(this.gameObject).onUp = OnUpLister;
        instance = this;

    }
    public virtual void Start()
    {
       
        // Origin is read once, so later changes to the knob's rest position are not followed.
        Origin = mTrans.GetComponent<RectTransform>().localPosition;
    }
    public virtual void Update()
    {
        dis = Vector3.Distance(mTrans.GetComponent<RectTransform>().localPosition, Origin);
        if (dis >= MoveMaxDistance)
        {
            // Brings the knob back onto the 50-unit circle: an offset of (0,-120,0) has dis 120
            // and becomes (0,-50,0).
            Vector3 pos = Origin + (mTrans.GetComponent<RectTransform>().localPosition - Origin) * MoveMaxDistance / dis;
            mTrans.GetComponent<RectTransform>().localPosition = pos;
        }

        if (Vector3.Distance(mTrans.GetComponent<RectTransform>().localPosition, Origin) > ActiveMoveDistance)
        {
            MovePosiNorm = mTrans.GetComponent<RectTransform>().localPosition - Origin;
            // The result is (x,0,y) of the raw offset, so its length runs from just over 1 to 50.
            MovePosiNorm = new Vector3(MovePosiNorm.x, 0, MovePosiNorm.y);
        }
        else
        {
            MovePosiNorm = Vector3.zero;
        }
    }
    public virtual void MiouseDown()
    {
        // Resets the knob unless the first touch has just begun; with no touches it always resets.
        if (Input.touchCount <= 0 || Input.GetTouch(0).phase != TouchPhase.Began)
        {
            mTrans.GetComponent<RectTransform>().localPosition = Origin;
        }
    }
    Vector3 result;
    public virtual Vector3 _checkPosition(Vector3 movePos, Vector3 _offsetPos)
    {
        result = movePos + _offsetPos;
        return result;
    }
    public void OnDrag(GameObject go, Vector2 delta)
    {
        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            if (transform.GetComponent<SkillCD>().fillAmount == 1)
            {
                if (!_drag)
                {
                    _drag = true;
                }
                _deltaPos = new Vector3(delta.x, delta.y, 0);
                // The delta is applied unscaled, and the next Update pulls the knob back inside
                // the radius.
                mTrans.GetComponent<RectTransform>().localPosition += new Vector3(_deltaPos.x, _deltaPos.y, 0);
                if (RoleController.moveEnd2 != null)
                {
                    RoleController.moveStay2();
                }
            }
        }
    }
    public void OnDragOut(GameObject go)
    {
        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            // A release over the cancel area, or during cooldown, keeps the knob in place, skips
            // moveEnd2 and resets isQuXiao.
            if (transform.GetComponent<SkillCD>().fillAmount == 1 && !CQGameVariable._cqplayerCon.isQuXiao)
            {
                _drag = false;
                mTrans.GetComponent<RectTransform>().localPosition = Origin;
                if (RoleController.moveEnd2 != null)
                {
                    RoleController.moveEnd2();
                }
            }
            else
            {
                CQGameVariable._cqplayerCon.isQuXiao = false;
            }
        }
    }
    public void OnMoveStart(GameObject go)
    {
        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            if (RoleController.moveStart2 != null)
            {
                RoleController.moveStart2();
            }

            // moveStart2 has already fired whatever the cooldown; only the child at index 3
            // depends on it.
            if (transform.GetComponent<SkillCD>().fillAmount == 1)
            {
                transform.GetChild(3).gameObject.SetActive(true);
            }


            transform.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
    }
    public void OnUpLister(GameObject go)
    {
        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            if (transform.GetComponent<SkillCD>().fillAmount == 1)
            {
                if (RoleController.OnUpLister2 != null)
                {
                    RoleController.OnUpLister2();
                }
                // Restores the transparent look and hides the child shown on press.
                transform.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                transform.GetChild(3).gameObject.SetActive(false);
                if (CQGameVariable._cqplayerCon.isCanShiFang2)
                {
                    CQGameVariable._cqplayerCon.isCanShiFang2 = false;
                }
            }
        }
    }
}
