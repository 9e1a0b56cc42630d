/*
 * Shows an equipment details panel and sends an unequip request. Start wires five buttons, and
 * close hides the panel. init stores the bag item and fills the name and type texts from its table
 * row, logging when the row is missing. xieXiaButton sends role.offEquip with the stored item's
 * Place, so init must have run first.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;


public class quuipDetails : MonoBehaviour {

public Button closeButton;

public Text nameStr;
public Text equipnameLevel;
public Text equipType;
public Text equipExp;
public Text bangding;
public Image equipImage;

public Text wuliAttUp;
public Text hpUp;
public Text mingjieUp;
public Text zhuangbeiShuoMing;
public Button xieXiaButton;
public Button qiangHuaButton;
public Button xiangQianButton;
public Button fengxiangButton;
CQPackData myEquips;
// Use this for initialization
void Start () {
	closeButton.onClick.AddListener(()=>
    {
        clsoeButton();
    });
	xieXiaButton.onClick.AddListener(()=>
    {
        xieXiaButtonBreak();
    });
	qiangHuaButton.onClick.AddListener(()=>
    {
        qiangHuaButtonBreak();
    });
	xiangQianButton.onClick.AddListener(()=>
    {
        xiangQianButtonBreak();
    });
	fengxiangButton.onClick.AddListener(()=>
    {
        fengxiangButtonBreak();
    });
}



//初始化数据
public void init(CQPackData itEquips, cqEquipment itEqEnum){
	myEquips = itEquips;
	// itEquips is dereferenced before any check, so it must not be null.
	Log.log("物品id=="+itEquips.DataID);
	cq_info_stditems myStd = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itEquips.DataID);
	if(myStd != null){
		nameStr.text = myStd.Name;
		equipnameLevel.text = "类型："+ GameSet.getSetMode(myStd.StdMode);
		// The part label is fixed text rather than taken from the item.
		equipType.text = "部位：手";
		
	}else{
		Log.log("取不到数据表");
	}
}




/// <summary>
/// Maps 1, 3 and 5 to one string and every other value to the other.
/// </summary>
private string setExp(int i){
	switch(i){
		case 1: return "男";
		case 3: return "男";
		case 5: return "男";
		default :return "女";			
	}
}



public void clsoeButton()
{    
	if(this.gameObject != null){
		this.gameObject.SetActive(false);
	}
}
/// <summary>
/// 第一个按钮 穿/脱 武器 衣服之类的 
/// </summary>
public void xieXiaButtonBreak()
{		
	sendGetOffEquip();
}



/// <summary>
/// 第四个按钮，为了统一，就是强化
/// </summary>
public void qiangHuaButtonBreak()
{
}

/// <summary>
/// 镶嵌.
/// </summary>
public void xiangQianButtonBreak()
{
}
/// <summary>
/// 炫耀
/// </summary>
public void fengxiangButtonBreak()
{		
}



//发送卸下装备 
private void sendGetOffEquip()
{
	JsonCommand myCommand = new JsonCommand("role.offEquip");
	myCommand.appendParam("position", myEquips.Place);
	Log.log("发送卸下装备物品命令"+ myEquips.Place);
	// The position goes into CQGameVariable.replaceId before sending, so this shared state is set
	// even when the reply fails.
	CQGameVariable.replaceId = myEquips.Place;
	GameAuxiliary.sendDataWait(myCommand, getEquip);
}


/// <summary>
/// Returns the reply's success flag; on success it only logs.
/// </summary>
public bool getEquip(ReceiveData data){    
	if(data.isSuccess()){
		Log.log("卸下装备命令");    
	}
	return data.isSuccess();
}


}
