/*
 * NPC role component. CreatNPCMap1 calls Init with the table row, which sets the name on a child
 * BloodBar, keeps the manager and copies the row Id into IdSelf. Start marks the object as an NPC
 * role, tags it and registers it with the minimap. On a click, CommandNPC switches on the row Id:
 * it first hides the manager's mapNpcPanel children via SetFasle, then activates one child panel,
 * sometimes setting a mode on it before initializing. BUT1 raises npcEvent when it has
 * subscribers.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public delegate void NPCCall ();
/*
 * 存放NPC的基础信息
 * */
public class NPCBase : CQ_Base_Role {
	public event NPCCall npcEvent;
	public Button but;
	cq_info_npc myit;

	CreatNPCMap1 creatNPC;
	public void Init (cq_info_npc my,CreatNPCMap1 _creatNPC){
		string name = my.Name;
		myit = my;
		ChangeName(name);
		creatNPC = _creatNPC;
		IdSelf = myit.Id;
	}
	//修改npc名字说明
	public void ChangeName(string name){
		// The name goes to the first BloodBar found on this object or its children.
		transform.GetComponentInChildren<BloodBar>().initNpc(name);
	}
	// Use this for initialization
	void Start () {
		cq_RoleType = CQ_RoleType.npc;
        this.gameObject.tag = CQStringConst.NPC;
		MiniMap.instance.AddToMini (this);
	}
    /// <summary>
    /// The null check lets the button fire even when nothing has subscribed.
    /// </summary>
    public void BUT1()
    {
        if(npcEvent!=null)
        {
            npcEvent();
        }
    }
    /// <summary>
    /// Activates the panel and hides every child from index 1 on, leaving child 0 as it was, so
    /// among those only the child activated afterwards shows.
    /// </summary>
    void SetFasle(){
		creatNPC.mapNpcPanel.gameObject.SetActive(true);
		for (int i = 1;i<creatNPC.mapNpcPanel.transform.childCount;i++) {
			creatNPC.mapNpcPanel.transform.GetChild(i).gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// The cases address panel children by fixed index, so reordering mapNpcPanel's children
	/// changes what each NPC opens. Ids 1, 12, 15 to 17, 20, and any below 2 or above 33 do
	/// nothing.
	/// </summary>
	public void CommandNPC(){
		switch (myit.Id) {
		// Ids 2 and 13 share child 4 with ItemRecover and differ only in RecType, 1 or 2, which is
		// set before InitData.
		case 2:
            SetFasle ();
            creatNPC.mapNpcPanel.transform.GetChild (4).gameObject.SetActive (true);
			creatNPC.mapNpcPanel.transform.GetChild (4).GetComponent<ItemRecover>().RecType = 1;
			creatNPC.mapNpcPanel.transform.GetChild (4).GetComponent<ItemRecover>().InitData();//初始化数据
			break;
		case 3:
			SetFasle ();
            creatNPC.mapNpcPanel.transform.GetChild (13).gameObject.SetActive (true);
			break;
            case 4:
                SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (5).gameObject.SetActive (true);
			break;
		// Ids 5 and 6 share child 2 with ItemJia5 and differ only in AddlevelType, 5 or 7, which
		// is set before INITData.
		case 5://锻造说明
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (2).gameObject.SetActive (true);
			creatNPC.mapNpcPanel.transform.GetChild (2).GetComponent<ItemJia5>().AddlevelType = 5;
			creatNPC.mapNpcPanel.transform.GetChild (2).GetComponent<ItemJia5>().INITData();//初始化数据
			Log.error("========5");
			break;
		case 6://加持说明
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (2).gameObject.SetActive (true);
			//将目标设置为加持
			creatNPC.mapNpcPanel.transform.GetChild (2).GetComponent<ItemJia5>().AddlevelType = 7;
			creatNPC.mapNpcPanel.transform.GetChild (2).GetComponent<ItemJia5>().INITData();//初始化数据
                Log.error("-------" + 7);
                break;

            case 7://强化说明
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (1).gameObject.SetActive (true);
                break;

            case 8://打开背包
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (8).gameObject.SetActive(true);
			break;

		case 9://萌新福利
			Log.error("-------" + 10);
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (10).gameObject.SetActive (true);
			break;

		case 10:
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (3).gameObject.SetActive (true);//找到这个ItemForge
			// Ids 10 and 11 share child 3 with ItemForge and differ only in ForgType, 1 or 2.
			creatNPC.mapNpcPanel.transform.GetChild (3).GetComponent<ItemForge>().ForgType = 1;
			creatNPC.mapNpcPanel.transform.GetChild (3).GetComponent<ItemForge>().INITData();//初始化 数据
			break;
		
		case 11://领取每日材料
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (3).gameObject.SetActive(true);
			creatNPC.mapNpcPanel.transform.GetChild (3).GetComponent<ItemForge>().ForgType = 2;
			creatNPC.mapNpcPanel.transform.GetChild (3).GetComponent<ItemForge>().INITData();//初始化 数据
			break;

			case 13://装备合成
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (4).gameObject.SetActive (true);
			creatNPC.mapNpcPanel.transform.GetChild (4).GetComponent<ItemRecover>().RecType = 2;
			creatNPC.mapNpcPanel.transform.GetChild (4).GetComponent<ItemRecover>().InitData();//初始化数据
			break;

		case 14://宝箱
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (7).gameObject.SetActive (true);
			break;

		case 18://豪华抽奖
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (6).gameObject.SetActive (true);
			// Ids 18 and 33 open the same child 6 and pass 0 or 1 to INITData.
			creatNPC.mapNpcPanel.transform.GetChild (6).GetComponent<ItemMianfeiBaoji> ().INITData (0);//初始化数据
			break;

		case 19:
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (9).gameObject.SetActive (true);
			break;

		// Ids 21 to 32 all open child 11 and pass their own Id to NPCTelepor.Init.
		case 21:
		case 22:
		case 23:
		case 24:
		case 25:
		case 26:
		case 27:
		case 28:
		case 29:
		case 30:
		case 31:
		case 32:
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (11).gameObject.SetActive (true);
			creatNPC.mapNpcPanel.transform.GetChild (11).gameObject.GetComponent<NPCTelepor> ().Init (myit.Id);
			break;

		case 33:
			SetFasle ();
			creatNPC.mapNpcPanel.transform.GetChild (6).gameObject.SetActive (true);
			creatNPC.mapNpcPanel.transform.GetChild (6).GetComponent<ItemMianfeiBaoji> ().INITData (1);//初始化数据
			break;
		}
	}
}
