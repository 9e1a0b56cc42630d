/*
 * Builds a guild-creation request from the form fields and sends it to the server. A listener
 * keeps zidongjieshou (1 or 0) in step with the auto-accept toggle. CreatBUT first resolves
 * coinType from the currency toggles and then calls createGuild. A successful reply makes the
 * CQGuild singleton run its Init again.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class CQCreateGuild : MonoSingleton<CQCreateGuild>
{
    public Button createBut;
    public InputField mingchengInput;
    public InputField xuanyanInput;
    public Toggle zidong;
    public Toggle jinqian;
    public Toggle yuanbao;
    private int zidongjieshou;
    private int coinType;

    public Transform tujiparent;
    
    public void OnEnable()
    {
       
    }

    public void Start()
    {
        // The listener is added before isOn is assigned below, so any change made there still runs
        // OnToggleClick.
        zidong.onValueChanged.AddListener((bool value) =>
        {
            OnToggleClick(value);
        });
        createBut.onClick.AddListener(CreatBUT);
        jinqian.isOn = true;
        zidong.isOn = false;
    }

    public void Init()
    {
       
    }

    public void judgeCoin()
    {
        // The jinqian toggle wins when both are on. With neither on, coinType keeps its previous
        // value, which is 0 before any pick.
        if (jinqian.isOn)
        {
            coinType = 1;
        }
        else if (yuanbao.isOn)
        {
            coinType = 2;
        }
    }

    public void CreatBUT()
    {
        // coinType has to be resolved here before createGuild reads it.
        judgeCoin();
        createGuild();
    }

    public void OnToggleClick(bool value)
    {
        zidongjieshou = value ? 1 : 0;
        Debug.Log("toggle change " + (value ? "On" : "Off") + zidongjieshou);
    }

    //创建行会
    public void createGuild()
    {
        JsonCommand jsonCommand = new JsonCommand("guild.createGuild");
        jsonCommand.appendParam("guild_name", mingchengInput.text);
        // The icon name comes from the texture of the last child under tujiparent, so at least one
        // child with a RawImage must be present.
        jsonCommand.appendParam("pic",tujiparent.GetChild(tujiparent.childCount-1).GetComponent<RawImage>().texture.name);
        Log.error(tujiparent.GetChild(tujiparent.childCount - 1).GetComponent<RawImage>().texture.ToString());
        jsonCommand.appendParam("guild_desc", xuanyanInput.text);
        jsonCommand.appendParam("isAutoIn", zidongjieshou);
        jsonCommand.appendParam("type", coinType);
        GameAuxiliary.sendDataWait(jsonCommand, createGuild_BlackCall);
    }

    bool createGuild_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jsonData = (JsonReceiveData)data;
            Log.error("道士");
            MonoSingleton<CQGuild>.Instance.Init();
            return true;
        }
        else
        {
            return false;
        }
    }
}
