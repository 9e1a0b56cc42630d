/*
 * Drives an on-screen virtual stick for a skill. Pointer events from EventTriggerListener_2 move
 * the knob mTrans, and each Update clamps the knob to a 50-unit radius around its starting
 * position and turns the offset into MovePosiNorm for movement code to read. Press, drag, drag-out
 * and release only act while the shared player controller's isJoyMoveing is false; drag, drag-out
 * and release also need the SkillCD fill to be exactly 1. Each event is forwarded to the matching
 * static RoleController callback when that callback is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class JoystackCc : MonoBehaviour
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
    public static JoystackCc instance;
    public virtual void Awake()
    {
        EventTriggerListener_2.Get(this.gameObject).onDrag = OnDrag;
        EventTriggerListener_2.Get(this.gameObject).onDragOut = OnDragOut;
        EventTriggerListener_2.Get(this.gameObject).onDown = OnMoveStart;
        EventTriggerListener_2.Get(this.gameObject).onUp = OnUpLister;
        instance = this;

    }
    private Vector3 pos;
    public virtual void Start()
    {

        pos = mTrans.localPosition;
        Debug.Log(1);
        // Origin is captured once, after every Awake, so the knob must already sit at its rest
        // position here; the clamp, the drag-out reset and MovePosiNorm are all measured from it.
        Origin = mTrans.GetComponent<RectTransform>().localPosition;
    }
    public virtual void Update()
    {
        dis = Vector3.Distance(mTrans.GetComponent<RectTransform>().localPosition, Origin);
        if (dis >= MoveMaxDistance)
        {
            // Scales the offset back onto the circle: with Origin at (0,0,0) and the knob at
            // (80,60,0), dis is 100, so the knob moves to (40,30,0).
            Vector3 pos = Origin + (mTrans.GetComponent<RectTransform>().localPosition - Origin) * MoveMaxDistance / dis;
            mTrans.GetComponent<RectTransform>().localPosition = pos;
        }

        if (Vector3.Distance(mTrans.GetComponent<RectTransform>().localPosition, Origin) > ActiveMoveDistance)
        {
            MovePosiNorm = mTrans.GetComponent<RectTransform>().localPosition - Origin;
            // UI x/y becomes x/z with y zeroed, giving a ground-plane direction whose length is
            // the raw knob offset, at most 50 after the clamp.
            MovePosiNorm = new Vector3(MovePosiNorm.x, 0, MovePosiNorm.y);
        }
        else
        {
            // Offsets of 1 unit or less count as no input.
            MovePosiNorm = Vector3.zero;
        }
    }
    public virtual void MiouseDown()
    {
        // Snaps the knob home unless the first touch is just beginning; with no touches it always
        // resets.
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
    public virtual void OnDrag(GameObject go, Vector2 delta)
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
                // The raw delta is added in local units, and any overshoot is pulled back by the
                // clamp in the next Update.
                mTrans.GetComponent<RectTransform>().localPosition += new Vector3(_deltaPos.x, _deltaPos.y, 0);
                if (RoleController.moveStay != null)
                {
                    RoleController.moveStay();
                }
            }
        }

    }
    public virtual void OnDragOut(GameObject go)
    {

        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            // When the release lands over the cancel area (isQuXiao, set by QuXiaoSkill) or the
            // skill is cooling down, the knob stays put, moveEnd is not raised and the flag is
            // cleared for the next drag.
            if (transform.GetComponent<SkillCD>().fillAmount == 1 && !CQGameVariable._cqplayerCon.isQuXiao)
            {
                _drag = false;
                mTrans.GetComponent<RectTransform>().localPosition = Origin;
                if (RoleController.moveEnd != null)
                {
                    RoleController.moveEnd();
                }
            }
            else
            {
                CQGameVariable._cqplayerCon.isQuXiao = false;
            }
        }
    }
    public virtual void OnMoveStart(GameObject go)
    {
        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            if (RoleController.moveStart != null)
            {
                RoleController.moveStart();
            }
            // moveStart has already fired whatever the cooldown; only the child at index 3 waits
            // for a full SkillCD.
            if (transform.GetComponent<SkillCD>().fillAmount == 1)
            {
                transform.GetChild(3).gameObject.SetActive(true);
            }

            transform.GetComponent<Image>().color = new Color(1, 1, 1, 1);

        }

    }
    public virtual void OnUpLister(GameObject go)
    {
        if (!CQGameVariable._cqplayerCon.isJoyMoveing)
        {
            if (transform.GetComponent<SkillCD>().fillAmount == 1)
            {
                if (RoleController.OnUpLister != null)
                {
                    RoleController.OnUpLister();
                }
                transform.GetChild(3).gameObject.SetActive(false);
                transform.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                if (CQGameVariable._cqplayerCon.isCanShiFang)
                {
                    CQGameVariable._cqplayerCon.isCanShiFang = false;
                }
            }
        }
    }
}
