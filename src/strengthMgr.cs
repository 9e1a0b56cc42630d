using UnityEngine;
using WW;

/// <summary>
/// Stamina (PadGameVariable.strengNum) on the persistent AuxiliaryObj: below the cap (pad config
/// 18) one point comes back every pad config 19 minutes, also while the game was closed. The
/// count is saved as "strengtNum" and the start of the running recovery (server time in seconds)
/// as "huifutimeNum".
/// </summary>
public class strengthMgr : MonoBehaviour
{
    /// <summary>Seconds since the last point came back.</summary>
    public long miaoTime;

    private long huifuTime;
    private float secondTimer;

    private int maxStreng()
    {
        return int.Parse(DBPadconfig.Get(18).values);
    }

    private long periodSeconds()
    {
        return long.Parse(DBPadconfig.Get(19).values) * 60;
    }

    private long now()
    {
        return GameVariable.serverCurrentDate != null ? GameVariable.getServerCurrentDate() : 0;
    }

    /// <summary>
    /// After the saves are loaded: takes the saved count (none saved: a full bar) and adds the
    /// points that came back since the saved recovery start.
    /// </summary>
    public void init()
    {
        int max = maxStreng();
        if (string.IsNullOrEmpty(PadGameVariable.strengNumStr))
        {
            PadGameVariable.strengNum = max;
        }
        else
        {
            PadGameVariable.strengNum = int.Parse(PadGameVariable.strengNumStr);
        }
        miaoTime = 0;
        huifuTime = now();
        if (PadGameVariable.strengNum < max && !string.IsNullOrEmpty(PadGameVariable.huifutimeNumStr))
        {
            long start = long.Parse(PadGameVariable.huifutimeNumStr);
            long elapsed = huifuTime - start;
            if (elapsed > 0)
            {
                long back = elapsed / periodSeconds();
                PadGameVariable.strengNum = (int)Mathf.Min(max, PadGameVariable.strengNum + back);
                miaoTime = PadGameVariable.strengNum < max ? elapsed % periodSeconds() : 0;
                huifuTime -= miaoTime;
                if (back > 0)
                {
                    sendstrengNum(PadGameVariable.strengNum);
                }
            }
            else
            {
                huifuTime = start;
            }
        }
    }

    /// <summary>
    /// Called when a full bar is about to go down: the recovery clock starts now.
    /// </summary>
    public void jianShao()
    {
        miaoTime = 0;
        huifuTime = now();
        PadGameVariable.huifutimeNumStr = huifuTime.ToString();
        padGameData.send("huifutimeNum", PadGameVariable.huifutimeNumStr);
    }

    /// <summary>
    /// Saves the stamina count.
    /// </summary>
    public void sendstrengNum(int num)
    {
        PadGameVariable.strengNumStr = num.ToString();
        PadGameVariable.huifutimeNumStr = huifuTime.ToString();
        padGameData.send("strengtNum", PadGameVariable.strengNumStr);
        padGameData.send("huifutimeNum", PadGameVariable.huifutimeNumStr);
    }

    private void Update()
    {
        if (PadGameVariable.userId == 0 || DBPadconfig.Get(18) == null)
        {
            return;
        }
        if (PadGameVariable.strengNum >= maxStreng())
        {
            miaoTime = 0;
            return;
        }
        secondTimer += Time.deltaTime;
        while (secondTimer >= 1f)
        {
            secondTimer -= 1f;
            miaoTime++;
        }
        if (miaoTime >= periodSeconds())
        {
            miaoTime = 0;
            huifuTime = now();
            PadGameVariable.strengNum++;
            sendstrengNum(PadGameVariable.strengNum);
            if (chooseView._instance != null)
            {
                chooseView._instance.setStrengthNum();
            }
        }
    }
}
