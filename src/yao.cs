/*
 * Drives one potion button: it shows how many items with StdMode 20 the player holds and, on
 * press, uses one of them and runs a radial cooldown on bg. Start wires haoyao_1 when it is
 * assigned and draws the count once; StartCD sets the cooldown that Update then runs down each
 * frame.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;

public class yao : MonoSingleton<yao>
{
    public GameObject huanyaoParent;
    [HideInInspector]
    public bool ischangan= false;
    public Button haoyao_1;
    private float time;
    bool isOpenCD = false;
    public Image bg;
    public Text yaoNum;
    public void Start()
    {
        if (haoyao_1 != null)
        {
            haoyao_1.onClick.AddListener(haoyao_Init);
        }
        setYaoNum();
    }

    public void haoyao_Init()
    {
        if (!isOpenCD)
        {
            // Sends a use of one item with the lowest matching id, then blocks presses for 1.2 s.
            BriraTroHelper.sendUseItem(huofuYaoId(), 1);
            Log.log("使用强效太阳水"+huofuYaoId());
            StartCD(1.2f);
        }
    }

    public void setYaoNum()
    {
        // The count shown is capped at 99.
        if (getyaoNum() >= 99)
        {
            yaoNum.text = "99";
        }
        else if (getyaoNum() == 0)
        {
            yaoNum.text = "0";
        }
        else
        {
            yaoNum.text = getyaoNum().ToString();
        }
    }

    public int getyaoNum()
    {
        int zongNum = 0;

        foreach (var kuaijieyao in CQGameVariable.PropDatas.Values)
        {
            if (kuaijieyao.InfoData.StdMode == 20 && kuaijieyao.Num > 0)
            {
                zongNum +=kuaijieyao.Num;
            }
        }
        return zongNum;
    }

    /// <summary>
    /// Returns the smallest Id among held StdMode 20 items, or 0 if none; e.g. Ids 3, 1, 7 give 3,
    /// then 1, which stays.
    /// </summary>
    public int huofuYaoId()
    {
        int id = 0;

        foreach (var kuaijieyao in CQGameVariable.PropDatas.Values)
        {
            if (kuaijieyao.InfoData.StdMode == 20 && kuaijieyao.Num > 0)
            {
                if (id == 0)
                {
                    id = kuaijieyao.InfoData.Id;
                }

                if (id > kuaijieyao.InfoData.Id)
                {
                    id = kuaijieyao.InfoData.Id;
                }
            }
        }

        return id;
    }
    /// <summary>
    /// Negative durations are clamped to 0; the bar then empties on the first frame because 1f / 0
    /// is infinity.
    /// </summary>
    public void StartCD(float time)
    {
        Log.error(time+"time时间");
        isOpenCD = true;
        if (isOpenCD)
        {
            bg.enabled = true;

            if (time <= 0)
            {
                time = 0;
            }
            this.time = time;

        }
    }
    /// <summary>
    /// fillAmount drops by deltaTime / time each frame, so a full bar lasts time seconds, e.g. 1.2
    /// s at about 0.83 per second; durations above 60 are capped. When it reaches 0 the bar hides
    /// and resets to 1 for the next run.
    /// </summary>
    private void Update()
    {
        if (isOpenCD)
        {
            if (time > 60)
            {
                time = 60;
            }
            //每秒减少1/xs 
            bg.fillAmount -= Time.deltaTime * (1f / time);
            if (bg.fillAmount <= 0)
            {
                bg.enabled = false;
                bg.fillAmount = 1;
                isOpenCD = false;
            }
        }
    }
    public void Init()
    {
        foreach (var item in CQGameVariable.mediConDic)
        {
            if (item.Value != 0)
            {
            }     
        }
    }

}
