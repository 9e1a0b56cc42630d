/*
 * Runs the fight-matching wait window. enterFight switches the connection to the fight-match
 * server and sends a match request. On success, a repeating InvokeManager timer polls
 * fight.fightMacthResult until a reply holds fightMatchingResult, then removes the timer and hands
 * the reply to UtilFight.enterFightNotify. Normal and story matches keep separate timer handles
 * and callbacks, and cancel stops both, reconnects to the game server and closes the window.
 */
using UnityEngine;
using WW;

public class init_31_waitFight : MonoBehaviour
{
    public UITexture back;
    public UITexture bigBack;

    /// <summary>
    /// These hold the type and otherType of the last request and are resent in every poll; goFight
    /// uses 1 and goTraining uses 200, both with 1000.
    /// </summary>
    private int fightType = 1;
    private int fightNum = 1;
    private bool isCheckFightResult = false;
    public UILabel buttonLabel;
    /// <summary>
    /// InvokeManager handles for the normal and story polling timers; each stays -1 until a match
    /// request succeeds.
    /// </summary>
    private int checkIndex = -1;
    public GameObject showGoFight;
    private int stroyId;
    private int checkIndex3 = -1;

    private void Start()
    {
        Log.log(isCheckFightResult);
        // Below novice step 2, the window is moved to MonoHelper.Vec10000 instead of staying in
        // place.
        if (GameVariable.noviceXinShou < 2)
            gameObject.transform.localPosition = MonoHelper.Vec10000;

        if (GameSet.isShowIpad())
        {
            NGUITools.SetActive(back.gameObject, false);
            NGUITools.SetActive(bigBack.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(back.gameObject, true);
            NGUITools.SetActive(bigBack.gameObject, false);
        }

        init();
    }

    public void cancel()
    {
        isCheckFightResult = false;
        JsonCommand _jsonP = new JsonCommand("fight.fightMacthCancel");
        _jsonP.appendParam("type", fightType);
        GameAuxiliary.sendDataWait(_jsonP, fightMacthCancelFightNotify);
    }

    private bool fightMacthCancelFightNotify(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // Both handles are removed whichever match mode started polling; on a failed cancel
            // nothing is stopped and the window stays.
            InvokeManager.removeTimeCount(checkIndex);
            InvokeManager.removeTimeCount(checkIndex3);
            GameInit.linkGameServerUrl();
            WW.SceneManagers.popScene();
            Destroy(gameObject);
        }

        return true;
    }

    public void del()
    {
        Destroy(gameObject);
    }

    public void init()
    {
        buttonLabel.text = GameTranslation.getTranslationStr(100113);
    }

    public void goFight()
    {
        enterFight(1, 1000);
    }

    public void goTraining()
    {
        enterFight(200, 1000);
    }

    /// <summary>
    /// i selects the mode. 0 sends a normal match request; 1 replays the stored reconnect data in
    /// GameVariable.chonglianJson without sending a request; 2 or more sends a story match whose
    /// story id is i; a negative i does nothing.
    /// </summary>
    public void enterFight(int type, int num, int i = 0)
    {
        if (i == 0)
        {
            GameVariable.storyFight = false;
            fightType = type;
            fightNum = num;
            //战斗匹配时，连接战斗服务器
            GameInit.linkFightMatchServerUrl();
            JsonCommand _jsonP = new JsonCommand("fight.fightMacth");
            _jsonP.appendParam("type", fightType);
            _jsonP.appendParam("otherType", fightNum);
            GameAuxiliary.sendDataWait(_jsonP, enterFightNotify);
        }
        else if (i == 1)
        {
            //重连
            UtilFight.enterFightNotify_2(GameVariable.chonglianJson);
            if (showGoFight != null)
                NGUITools.SetActive(showGoFight, true);
            GameVariable.storyFight = false;
        }
        else if (i >= 2)
        {
            // Unlike mode 0, this sends storyId and marks storyFight true, and the reply goes to
            // enterFightNotify3 so that polling carries the story id.
            fightType = type;
            fightNum = num;
            //战斗匹配时，连接战斗服务器
            GameInit.linkFightMatchServerUrl();
            JsonCommand _jsonP = new JsonCommand("fight.fightMacth");
            _jsonP.appendParam("type", fightType);
            _jsonP.appendParam("otherType", fightNum);
            _jsonP.appendParam("storyId", i);
            stroyId = i;
            GameAuxiliary.sendDataWait(_jsonP, enterFightNotify3);
            GameVariable.storyFight = true;
            GameVariable.storyCurrentId = i;
        }
    }

    private void OnEnble()
    {
        if (showGoFight != null)
            NGUITools.SetActive(showGoFight, false);
    }

    /// <summary>
    /// Polling starts only on a successful request; a failed one leaves no timer running.
    /// </summary>
    public bool enterFightNotify(ReceiveData data)
    {
        if (data.isSuccess())
        {
            isCheckFightResult = true;
            //展示匹配等待页面
            checkIndex = InvokeManager.addTimeCount(checkFightResult, 1, InvokeManager.FOREVER);
            if (showGoFight != null)
                NGUITools.SetActive(showGoFight, true);
        }

        return true;
    }

    public bool enterFightNotify3(ReceiveData data)
    {
        if (data.isSuccess())
        {
            isCheckFightResult = true;
            //展示匹配等待页面
            checkIndex3 = InvokeManager.addTimeCount(checkFightResult3, 1, InvokeManager.FOREVER);
            if (showGoFight != null)
                NGUITools.SetActive(showGoFight, true);
        }

        return true;
    }

    /// <summary>
    /// The same poll as checkFightResult plus storyId; the link call comes first, so each poll goes
    /// to the match server.
    /// </summary>
    public void checkFightResult3()
    {
        //战斗匹配时，连接战斗服务器
        GameInit.linkFightMatchServerUrl();
        JsonCommand _jsonP = new JsonCommand("fight.fightMacthResult");
        _jsonP.appendParam("type", fightType);
        _jsonP.appendParam("num", fightNum);
        _jsonP.appendParam("storyId", stroyId);
        GameAuxiliary.sendDataWait(_jsonP, checkFightResultNotify3);
    }

    public bool checkFightResultNotify3(ReceiveData data)
    {
        //检查是否匹配玩成
        if (UtilJson.hasNode(((JsonReceiveData)data).Data, "fightMatchingResult"))
        {
            // Once the result node appears, the story timer is removed before the fight is
            // entered, so no further polls are sent.
            isCheckFightResult = false;

            InvokeManager.removeTimeCount(checkIndex3);
            UtilFight.enterFightNotify(data);
        }

        return data.isSuccess();
    }

    public void checkFightResult()
    {
        //战斗匹配时，连接战斗服务器
        GameInit.linkFightMatchServerUrl();
        JsonCommand _jsonP = new JsonCommand("fight.fightMacthResult");
        _jsonP.appendParam("type", fightType);
        _jsonP.appendParam("num", fightNum);
        GameAuxiliary.sendDataWait(_jsonP, checkFightResultNotify);
    }

    /// <summary>
    /// Any reply without fightMatchingResult leaves the timer running, and the next tick polls
    /// again.
    /// </summary>
    public bool checkFightResultNotify(ReceiveData data)
    {
        //检查是否匹配玩成
        if (UtilJson.hasNode(((JsonReceiveData)data).Data, "fightMatchingResult"))
        {
            isCheckFightResult = false;
            InvokeManager.removeTimeCount(checkIndex);
            UtilFight.enterFightNotify(data);
        }

        return data.isSuccess();
    }

    public void unLoad()
    {
    }
}
