using UnityEngine;
using WW;

/// <summary>
/// While enabled, registers two endless timers with InvokeManager and keeps their handles. Every
/// second, goUpdate sends "fight.addRoleExp" with the current multiplier. Every half second,
/// RefInitUI flips obj between active and inactive, so obj is on for half a second and off for half
/// a second. OnDisable removes both timers by handle; without that they would keep firing after the
/// component is disabled. A successful reply posts the gained experience to system chat.
/// </summary>
public class PaoDianMapCon : MonoBehaviour
{
    public GameObject obj;
    /// <summary>
    /// Handle of the one-second experience timer, needed to remove it in OnDisable.
    /// </summary>
    private int checkIndex;
    private int checkIndex_2;
    private int index;
    /// <summary>
    /// Tracks obj's current state so each tick shows or hides the opposite.
    /// </summary>
    private bool istrue;
    private GameObject lizi;
    private void OnEnable()
    {
        Log.error("开始获取经验");
        // Each enable registers new timers, which is why the handles are overwritten and then
        // removed on every disable.
        checkIndex = InvokeManager.addTimeCount(goUpdate, 1f, InvokeManager.FOREVER);
        checkIndex_2 = InvokeManager.addTimeCount(this.RefInitUI, 0.5f, InvokeManager.FOREVER);
    }
    
    
    void Start()
    {
        
    }
    private void goUpdate()
    {
        Log.log(index);
        addExpCommand();
    }
    private void RefInitUI()
    {
        if (istrue)
        {
            obj.SetActive(false);
            istrue = false;
        }
        else
        {
            obj.SetActive(true);
            istrue = true;

        }
             
    } 
   
    private void PlayRoleEffect()
    {
        lizi = GameAuxiliary.getTeXiaofab("NormalAtk");
        if (lizi !=null)
        {
            GameObject lizi1 = Instantiate<GameObject>(lizi, transform);
            lizi1.transform.localPosition = Vector3.zero;
            lizi1.transform.localScale = Vector3.one;
        }
    }

    private void OnDisable()
    {
        InvokeManager.removeTimeCount(checkIndex);
        InvokeManager.removeTimeCount(checkIndex_2);
    }
    /// <summary>
    /// 跑点 获取经验
    /// </summary>
    public static void addExpCommand()
    {
        var jsonCommand = new JsonCommand("fight.addRoleExp");

        // The multiplier is read when each request is sent, so a change applies from the next
        // tick.
        jsonCommand.appendParam("multiple",CQGameVariable.MulPaodian_Num);

        GameAuxiliary.sendDataWait(jsonCommand, AddExpBlackCall);
    }
    private static bool AddExpBlackCall(ReceiveData receiveData)
    {
        if (receiveData.isSuccess())
        {
            int Exp=UtilJson.getInt((receiveData as JsonReceiveData).Data, "exp");
            // The chat line reads "Obtained N experience points", where N is the "exp" value from
            // the reply.
            CQGameSet.addSysTemChat("已获得 "+Exp+ " 点经验值");
            return true;
        }
        return false;
    }
}
