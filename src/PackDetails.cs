/*
 * Drives an item detail popup. init fills the name, slot or type, level limit, icon and gender or
 * job line from a cq_info_stditems row, then chooses which of the fourteen action buttons in
 * useButtonList show, based on where the popup was opened from. Awake wires each list index to one
 * handler, so the list order must match that wiring. Most actions send a JsonCommand through
 * GameAuxiliary.sendDataWait with the loading indicator on. Each reply callback turns the
 * indicator off and closes the popup, and some refresh the backpack or warehouse views they find
 * in the scene. The handlers act on myItem and mystd, so init must run before any action button is
 * used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// Popup controller; the item it shows and the context it was opened from live in the private
/// fields set by init.
/// </summary>
public class packDetails : MonoBehaviour
{
    public GameObject packEquipment;
    public GameObject useOperationButton;
    public Text nameText;
    public Text levelText;
    public Text priceText;
    public Image packIcon;
    public GameObject spriteAnimatorGame;
    public Text typeName;
    public Text jobTypeText;
    public stallBoothData myStallBoothData;

    public Text thePropsInstr;
    public Button closeButton;
    public GameObject useView;
    public InputField useInput;
    public Button useDeterButton;
    public Button useCancelButton;
    public Button useJiaButton;
    public Button useJieButton;

    public Button disJiaButton;
    public Button disJieButton;
    public GameObject disView;
    public InputField disInput;
    public Button disDeterButton;
    public Button disCancelButton;
    /// <summary>
    /// Quantity counter for the use and discard steppers; the plus and minus handlers keep it
    /// between 1 and myItem.Num.
    /// </summary>
    public int dataNum = 1;

    /// <summary>
    /// Server item record for the shown entry, stored by init and read by every send method (Id,
    /// Num, Place, DataID).
    /// </summary>
    private CQPackData myItem;
    private cq_info_stditems mystd;
    /// <summary>
    /// Opening context saved by init; bugShopInit checks it, and stallUpInit forwards it to the
    /// stall settings view.
    /// </summary>
    private propDetailsEnumType myPropDetailsEnumType;
    /// <summary>
    /// Fixed index order: 0 use, 1 wear, 2 discard, 3 store, 4 take out, 5 demount, 6–8 sound-only
    /// actions, 9 add to trade, 10 remove from trade, 11 list on stall, 12 stall down, 13 buy. The
    /// list needs at least 14 entries, or the indexing below throws.
    /// </summary>
    public List<Button> useButtonList;
    public Image useOperBack;

    public GameObject property;  //内容
    public GameObject explain;  //说明
    public GameObject discardedGame;
    public Button deteDiscarded;
    public Button cancelDiscarded;
    /// <summary>
    /// Null list entries are only skipped here; setUseButtonListBool touches all fourteen entries
    /// without a check, so all of them must be assigned before init runs.
    /// </summary>
    void Awake()
    {
        dataNum = 1;
        closeButton.onClick.AddListener(closeGameButton);
        useView.gameObject.SetActive(false);
        disView.gameObject.SetActive(false);
        if (useButtonList[0] != null)
        {
            useButtonList[0].onClick.AddListener(useButtonInit);
        }
        if (useButtonList[1] != null)
        {
            useButtonList[1].onClick.AddListener(chuangdaiInit);
        }

        if (useButtonList[2] != null)
        {
            useButtonList[2].onClick.AddListener(discardedButtonInit);
        }

        if (useButtonList[3] != null)
        {
            useButtonList[3].onClick.AddListener(storageInit);
        }
        if (useButtonList[4] != null)
        {
            useButtonList[4].onClick.AddListener(takeOutInit);
        }

        if (useButtonList[5] != null)
        {
            useButtonList[5].onClick.AddListener(demountButton);
        }


        if (useButtonList[6] != null)
        {
            useButtonList[6].onClick.AddListener(gourmetInit);
        }
        if (useButtonList[7] != null)
        {
            useButtonList[7].onClick.AddListener(refineInit);
        }
        if (useButtonList[8] != null)
        {
            useButtonList[8].onClick.AddListener(strengthenInit);
        }
        if (useButtonList[9] != null)
        {
            useButtonList[9].onClick.AddListener(transactionInit);
        }
        if (useButtonList[10] != null)
        {
            useButtonList[10].onClick.AddListener(transactionCanceInit);
        }
        if (useButtonList[11] != null)
        {
            useButtonList[11].onClick.AddListener(stallUpInit);
        }
        if (useButtonList[12] != null)
        {
            useButtonList[12].onClick.AddListener(stallDownInit);
        }
        if (useButtonList[13] != null)
        {
            useButtonList[13].onClick.AddListener(bugShopInit);
        }

        if (deteDiscarded != null)
        {
            deteDiscarded.onClick.AddListener(deteDiscardedInit);
        }
        if (cancelDiscarded != null)
        {
            cancelDiscarded.onClick.AddListener(cancelDiscardedInit);
        }
       
    }

    //可使用  显示 使用按钮
    //装备  显示 穿戴按钮

    public void init(CQPackData ititem, cq_info_stditems myStd, propDetailsEnumType propTypeEnum)
    {
        // Every call starts with the discard confirmation and both quantity views hidden, so a
        // reused popup shows no leftover dialog from the previous item.
        discardedGame.SetActive(false);
        myPropDetailsEnumType = propTypeEnum;
        useView.gameObject.SetActive(false);
        disView.gameObject.SetActive(false);
        myItem = ititem;
        mystd = myStd;
        nameText.text = myStd.Name;
        nameText.text = GameColor.getQualityColorsUGUIStringLable((colorType)myStd.Quality, myStd.Name);
        // Equipment gets a slot label and other items a type label; both use the same setSetNode
        // text and the same description.
        if (CQGameSet.isEquip(myStd.StdMode))
        {
            typeName.text = "部位：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, setSetNode(myStd));
            thePropsInstr.text = myStd.Descr;
        }
        else
        {
            typeName.text = "类型：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, setSetNode(myStd));
            thePropsInstr.text = myStd.Descr;
        }
        // The limit shows green when the role meets it and red otherwise. For example, a role at
        // level 30 with NeedLevel 35 gets red, and with NeedLevel 30 gets green.
        if (CQGameVariable._cqRoleBase.Level >= myStd.NeedLevel)   // 等级够
        {
            priceText.text = "限制等级：" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, myStd.NeedLevel.ToString());
        }
        else
        {
            priceText.text = "限制等级：" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, myStd.NeedLevel.ToString());
        }
        // The icon sprite is loaded by path from the Looks value under Texture/prop/.
        packIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + myStd.Looks); 

        SpriteAnimator spriteAnimator = spriteAnimatorGame.GetComponent<SpriteAnimator>();
        if (spriteAnimator != null)
        {
            spriteAnimator.Init(myStd.Quality);
        }
        // Only the exact strings "1|3|5" and "2|4|6" become a gender line. Any other Profession
        // value, including the same numbers in another order, goes through setJobTypeText and
        // becomes a job line.
        if (myStd.Profession == "1|3|5")  //性别
        {
            jobTypeText.text = "性别：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "男性");
        }
        else if (myStd.Profession == "2|4|6")
        {
            jobTypeText.text = "性别：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, "女性");
        }
        else
        {
            string job = CQGameSet.setJobTypeText(myStd.Profession);
            jobTypeText.text = "职业：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, job);
        }

        setIsNode(ititem, myStd); //显示隐藏
        // Each context shows its own button set and sizes the panel. A context not matched below
        // leaves the buttons in whatever state the last init left them.
        if (propTypeEnum == propDetailsEnumType.propDetailsPack)
        {
            if (CQGameSet.isEquip(myStd.StdMode))  //装备返回true
            {
                Log.log("从背包打开" );
                // An equipment item in the bag shows wear (1) and discard (2), with the panel
                // sized for two rows.
                setUseButtonListBool(false, true, true, false, false, false, false, false, false, false, false, false, false, false);
                useOperBaclLengh(2);
                setPropertyApproach(true, true);
            }
            else if (myStd.IsUse == 1)//当前物品可使用
            {
                // A usable item shows use (0) and discard (2). An item that is neither equipment
                // nor usable falls to the next branch and shows discard only.
                setUseButtonListBool(true, false, true, false, false, false, false, false, false, false, false, false, false, false);
                useOperBaclLengh(2);
                setPropertyApproach(true, true);
            }
            else //当前物品不可使用
            {
                setUseButtonListBool(false, false, true, false, false, false, false, false, false, false, false, false, false, false);
                useOperBaclLengh(1);
                setPropertyApproach(true, true);
            }
        }
        else if (propTypeEnum == propDetailsEnumType.propDetailsHouse) //从仓库打开 显示取出按钮 
        {
            // The warehouse shows take out (4) only. This branch and the next skip
            // setPropertyApproach, so the property and explain panels keep their previous active
            // state.
            Log.log("//从仓库打开 显示取出按钮 ");
            setUseButtonListBool(false, false, false, false, true, false, false, false, false, false, false, false, false, false);
            useOperBaclLengh(1);
            
        }
        else if (propTypeEnum == propDetailsEnumType.propDetailsHousePack)  //从 仓库背包打开  显示存储按钮
        {
            setUseButtonListBool(false, false, false, true, false, false, false, false, false, false, false, false, false, false);
            Log.log("从 仓库背包打开  显示存储按钮 ");
            useOperBaclLengh(1);
        }
        else if (propTypeEnum == propDetailsEnumType.propDetailsBodyPack) // 查看从身上查看    物品按钮消失
        {
            // An item worn on the body shows demount (5) only, while the panel is sized for four
            // rows.
            setUseButtonListBool(false, false, false, false, false, true, false, false, false, false, false, false, false, false);
            useOperBaclLengh(4);
            setPropertyApproach(true, true);
        }
        else if (propTypeEnum == propDetailsEnumType.otherView) //外观 物品按钮消失
        {
            // A count of 0 hides the whole operation group, not just the buttons.
            setUseButtonListBool(false, false, false, false, false, false, false, false, false, false, false, false, false, false);
            useOperBaclLengh(0);
            setPropertyApproach(true, true);
        }
        else if (propTypeEnum == propDetailsEnumType.stallUpPack) //摊位背包点击查阅
        {
            // A stall backpack entry shows only the list-on-stall button (11).
            setUseButtonListBool(false, false, false, false, false, false, false, false, false, false, false, true, false, false);
            useOperBaclLengh(1);
            setPropertyApproach(true, true);
        }
        else if (propTypeEnum == propDetailsEnumType.dalGoodPack) //交易货物
        {
            // The two trade contexts size the backing panel for the one button they show.
            setUseButtonListBool(false, false, false, false, false, false, false, false, false, true, false, false, false, false);
            useOperBaclLengh(1);
            setPropertyApproach(true, true);
        }
        else if (propTypeEnum == propDetailsEnumType.dalGoodOnOur) // 交易栏
        {
            setUseButtonListBool(false, false, false, false, false, false, false, false, false, false, true, false, false, false);
            useOperBaclLengh(1);
            setPropertyApproach(true, true);
        }
        else if (propTypeEnum == propDetailsEnumType.stallBug)
        {
            // When buying from a stall, both remove-from-trade (10) and buy (13) show, in a
            // two-row panel.
            setUseButtonListBool(false, false, false, false, false, false, false, false, false, false, true, false, false, true);
            useOperBaclLengh(2);
            setPropertyApproach(true, true);
        }
        // The property panel gets the same item and row, so its stats match this header.
        propertyCon propertyConGame = property.GetComponent<propertyCon>();
        if (propertyConGame != null)
        {
            propertyConGame.init(ititem, myStd);
        }
    }

    /// <summary>
    /// Hides packEquipment whenever a real item is passed; with null it is left as it was.
    /// </summary>
    public void setIsNode(CQPackData ititem, cq_info_stditems myStd)
    {
        if (ititem != null)
        {
            packEquipment.SetActive(false);
        }
    }
    /// <summary>
    /// Returns the display name for the item's StdMode, used as the slot or type text in init.
    /// </summary>
    string setSetNode(cq_info_stditems myStd)
    {
        string returnString = CQGameSet.setStdEnumStr(myStd.StdMode);
        return returnString;
    }
    /// <summary>
    /// This handler and the next two only play the click sound.
    /// </summary>
    public void gourmetInit()
    {
        //极品
        BriraTroHelper.instance.PlaySound(1);
        Log.log("极品");
    }
    public void refineInit()
    {
        //炼化
        BriraTroHelper.instance.PlaySound(1);
    }
    public void strengthenInit()
    {
        //强化
        BriraTroHelper.instance.PlaySound(1);
    }
    /// <summary>
    /// Adds the whole stack (myItem.Num) to the trade view, then closes.
    /// </summary>
    public void transactionInit()//交易添加货物
    {
        dealViewCon dealviewconGame = FindObjectOfType<dealViewCon>();
        if (dealviewconGame != null)
        {
            dealviewconGame.addOnOurData(myItem, myItem.Num);
        }
        closeGameButton();
    }
    /// <summary>
    /// Removes this item from the trade view if one is in the scene, then closes whether or not one
    /// was found.
    /// </summary>
    public void transactionCanceInit()//交易取消货物
    {
        dealViewCon dealviewconGame = FindObjectOfType<dealViewCon>();
        if (dealviewconGame != null)
        {
            dealviewconGame.delOnoutData(myItem);
        }
        closeGameButton();
    }
    /// <summary>
    /// Passes the item and its opening context to the stall settings view, if one is in the scene.
    /// </summary>
    public void stallUpInit()//确定上架货物
    {       
        closeGameButton();
        stallSettingCon stallsettingconGame = FindObjectOfType<stallSettingCon>();
        if (stallsettingconGame != null)
        {
            stallsettingconGame.addStall(myItem, myPropDetailsEnumType);
        }

    }
    public void stallDownInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        closeGameButton();
    }
    /// <summary>
    /// Buys only in the stallBug context. It sends the public myStallBoothData, which init never
    /// sets, so that field must be assigned before the button is pressed.
    /// </summary>
    public void bugShopInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        if (myPropDetailsEnumType == propDetailsEnumType.stallBug)
        {
            stallShopCon stallShopConGame = FindObjectOfType<stallShopCon>();
            if (stallShopConGame != null && myItem!=null)
            {
                stallShopConGame.sendBuyStallItem(myStallBoothData);
            }
        }       
        closeGameButton();
    }
    /// <summary>
    /// Checks level first and then profession; a request is sent only when both pass, otherwise a
    /// tip explains the failure.
    /// </summary>
    public void chuangdaiInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        Log.log("穿戴按钮功能");
        if (CQGameVariable._cqRoleBase.Level >= myItem.InfoData.NeedLevel)// 等级够
        {
            if (CQGameSet.setJobChuandai(myItem.InfoData.Profession, CQGameVariable._cqRoleBase.job))
            {
                sendAddEquip(myItem.Id);
            }
            else
            {
                UGUIUtilTips.showTips("当前职业不符", true);
            }
        }
        else
        {
            UGUIUtilTips.showTips("人物达到" + myItem.InfoData.NeedLevel + "级才可穿戴", true);
        }
    }

    public void storageInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        Log.log("从 背包 存储到厂库");
        // The warehouse holds at most 60 entries here: 59 stored items still allow a store, 60
        // show the full tip.
        if (CQGameVariable.allWareItems.Values.Count < 60)
        {
            loadingCon.Instance.setBool(true);
            JsonCommand jscommand = new JsonCommand("role.moveToWare");
            jscommand.appendParam("itemId", myItem.Id);
            GameAuxiliary.sendDataWait(jscommand, moveToWare);
        }
        else
        {
            UGUIUtilTips.showTips("您的仓库已满", true);
        }
    }
    /// <summary>
    /// Items above quality 3 ask for confirmation first. For example, quality 4 opens
    /// discardedGame, while quality 3 discards the whole stack at once.
    /// </summary>
    void discardedButtonInit()
    {
        BriraTroHelper.instance.PlaySound(1);
        dataNum = 1;
        disView.gameObject.SetActive(false);
        disDeterButton.onClick.AddListener(disDeter);
        disCancelButton.onClick.AddListener(disCancel);
        disJiaButton.onClick.AddListener(disJia);
        disJieButton.onClick.AddListener(disJie);
        disInput.gameObject.SetActive(false);
        if (myItem.InfoData.Quality > 3)
        {
            discardedGame.SetActive(true);
        }
        else
        {
            sendDiscardItem(myItem.Num);
        }
        
    }
    /// <summary>
    /// Confirming discards the whole stack, matching the quality 3 and below path.
    /// </summary>
    public void deteDiscardedInit()
    {
        sendDiscardItem(myItem.Num);
    }
    public void cancelDiscardedInit()
    {
        discardedGame.SetActive(false);
    }
    /// <summary>
    /// The quantity view stays hidden and the use request is sent at once.
    /// </summary>
    void useButtonInit()
    {
        
        BriraTroHelper.instance.PlaySound(1);
        dataNum = 1;
        useDeterButton.onClick.AddListener(useDeter);
        useCancelButton.onClick.AddListener(useCancel);
        useJiaButton.onClick.AddListener(useJia);
        useJieButton.onClick.AddListener(useJian);
        useView.gameObject.SetActive(false);
        useInput.gameObject.SetActive(false);
        sendUseItem(myItem.Num);
    }

    //固定传送
    public void GudingConvey()
    {
        // On map 1 the player is moved to that map's ReviveCoordinate, parsed as a '#'-separated
        // vector. On any other map, teleporMap(2, 0) is called instead. Afterwards the rotation is
        // reset and both this popup and its grandparent object are hidden.
        if (CQGameVariable._cqRoleBase.mapId == 1)
        {
            cq_info_map mapTable = GameData.getInstance.getTableByID<cq_info_map>(TABLE_NAME.cq_info_map, CQGameVariable._cqRoleBase.mapId);
            Log.error("it.ReviveCoordinate:" + mapTable.ReviveCoordinate);
            CQGameVariable._cqplayer.transform.position = UtilTools.splitVector3Ver(mapTable.ReviveCoordinate, '#', StringSplitOptions.RemoveEmptyEntries);
        }
        else
        {
            BriraTroHelper.instance.teleporMap(  2, 0);
        }
        CQGameVariable._cqplayer.transform.localEulerAngles = Vector3.zero;
        transform.parent.parent.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    //随机传送
    public void RaomConvey()
    {
        // RandomTeleportation is split on '|' into '#'-separated vectors. Random.Range with int
        // bounds excludes the upper one, so with three entries the index is 0, 1 or 2.
        string[] strTmp = UtilTools.splitStrs(GameData.getInstance.getTableByID<cq_info_map>(TABLE_NAME.cq_info_map, CQGameVariable._cqRoleBase.mapId).RandomTeleportation, '|', StringSplitOptions.RemoveEmptyEntries);
        int item = UnityEngine.Random.Range(0, strTmp.Length);
        CQGameVariable._cqplayer.transform.position = UtilTools.splitVector3Ver(strTmp[item], '#', StringSplitOptions.RemoveEmptyEntries);
        CQGameVariable._cqplayer.transform.localEulerAngles = Vector3.zero;
    }
    public void useDeter()
    {
    }

    /// <summary>
    /// The counter stops at the stack size. With Num 3, presses go 1 → 2 → 3, and further presses
    /// stay at 3; the minus handlers stop at 1 the same way.
    /// </summary>
    public void useJia()
    {
        if (dataNum < myItem.Num)
        {
            dataNum++;
        }
        Log.log( "111111111111111111111");
        useInput.text = dataNum.ToString();
    }
    public void useJian()
    {
        if (dataNum > 1)
        {
            dataNum--;
        }
        useInput.text = dataNum.ToString();
    }
    public void disJia()
    {
        if (dataNum < myItem.Num)
        {
            dataNum++;
        }
        disInput.text = dataNum.ToString();
    }
    public void disJie()
    {
        if (dataNum > 1)
        {
            dataNum--;
        }
        disInput.text = dataNum.ToString();
    }
    public void useCancel()//取消输入
    {
        useView.gameObject.SetActive(false);
    }
    void disDeter()
    {
    }
    void disCancel()
    {
        disView.gameObject.SetActive(false);
    }
    /// <summary>
    /// Every reply callback and most actions end here, so this also plays the click sound each time
    /// the popup closes.
    /// </summary>
    public void closeGameButton()
    {
        Log.log("关闭本界面");
        if (gameObject != null)
        {
            BriraTroHelper.instance.PlaySound(1);
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Works out the target equipment slot from the slot list for the item's StdMode, then sends
    /// role.addEquip. The place defaults to 0 when neither branch below sets it.
    /// </summary>
    void sendAddEquip(int id)
    {
        int IPlace = 0;
        cq_info_stditems Stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);
        List<int> indexList = new List<int>();
        indexList = CQGameSet.getPlacePosList(Stditems.StdMode);
        // A single-slot item always goes to that slot.
        if (indexList != null && indexList.Count == 1)
        {
            IPlace = indexList[0];
            Log.log("当前要替换的位置" + IPlace);
        }
        else if (indexList.Count == 2)
        {
            // For two-slot items, lelfRigheCount picks the slot when both are filled and is
            // updated by every branch.
            if (!CQGameSet.isHavaEquip(indexList[0]) && !CQGameSet.isHavaEquip(indexList[1])) //左手右手都没有
            {
                IPlace = indexList[1];
                lelfRigheCount = 0;
            }
            else if (CQGameSet.isHavaEquip(indexList[0]) && CQGameSet.isHavaEquip(indexList[1]))//左右手都有
            {
                // With both slots filled, the slots alternate. The counter starts at 1, so the
                // first such equip uses indexList[1] and sets it to 0, and the next uses
                // indexList[0].
                IPlace = indexList[lelfRigheCount];
                if (lelfRigheCount == 0)
                {
                    lelfRigheCount = 1;
                }
                else if (lelfRigheCount == 1)
                {
                    lelfRigheCount = 0;
                }
            }
            else if (!CQGameSet.isHavaEquip(indexList[0])) //右手
            {
                // Only the first slot is empty: fill it, and point the counter at the second slot
                // for the next both-filled case.
                IPlace = indexList[0];
                lelfRigheCount = 1;
            }
            else if (!CQGameSet.isHavaEquip(indexList[1]))  //左手
            {
                // Only the second slot is empty: fill it, and point the counter at the first slot.
                IPlace = indexList[1];
                lelfRigheCount = 0;
            }
        }
        //发送命令
        loadingCon.Instance.setBool(true);
        JsonCommand JsonCommand = new JsonCommand("role.addEquip");
        JsonCommand.appendParam("place", IPlace);
        JsonCommand.appendParam("itemId", id);
        // Stores the equipped item id in the shared CQGameVariable.dressId before the request goes
        // out.
        CQGameVariable.dressId = id;
        GameAuxiliary.sendDataWait(JsonCommand, addEquipBreak);
    }
    /// <summary>
    /// Initial value 1, so the first both-filled equip of this popup's lifetime targets the second
    /// slot.
    /// </summary>
    int lelfRigheCount = 1;
    /// <summary>
    /// Hides loading and closes whatever the outcome; it only passes the server's success flag
    /// back.
    /// </summary>
    public bool addEquipBreak(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);
        closeGameButton();
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Closes the popup and asks the backpack view to rebuild its list, if one is in the scene.
    /// </summary>
    private void suaxing()
    {
        closeGameButton();
        backPackView backPackGame = FindObjectOfType<backPackView>();
        if (backPackGame != null)
        {
            backPackGame.finishingInit();
        }
    }

    /// <summary>
    /// 操作列表个数
    /// </summary>
    /// <param name="countLengh">  显示的操作个数 </param>
    public void useOperBaclLengh(int countLengh)
    {
        // Count 0 hides the whole operation group. Any other count shows it and sets the backing
        // height to 44 per row plus 10, so count 2 gives 98.
        if (countLengh == 0)
        {
            useOperationButton.SetActive(false);
        }
        else
        {
            useOperationButton.SetActive(true);
        }
        if (useOperBack != null)
        {
            // Width 0 in sizeDelta leaves the width to the anchors; only the height follows the
            // row count.
            useOperBack.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 44 * countLengh + 10);
        }
    }

    /// <summary>
    /// 设置具体按钮隐藏开关
    /// </summary>
    public void setUseButtonListBool(bool isShow, bool isShow_2, bool isShow_3, bool isShow_4, bool isShow_5, bool isShow_6, bool isShow_7,
        bool isShow_8, bool isShow_9, bool isShow_10, bool isShow_11, bool isShow_12, bool isShow_13, bool isShow_14)
    {
        // Each flag maps to the useButtonList entry of the same position, with the first flag for
        // index 0.
        useButtonList[0].gameObject.SetActive(isShow);
        useButtonList[1].gameObject.SetActive(isShow_2);
        useButtonList[2].gameObject.SetActive(isShow_3);
        useButtonList[3].gameObject.SetActive(isShow_4);
        useButtonList[4].gameObject.SetActive(isShow_5);
        useButtonList[5].gameObject.SetActive(isShow_6);
        useButtonList[6].gameObject.SetActive(isShow_7);
        useButtonList[7].gameObject.SetActive(isShow_8);
        useButtonList[8].gameObject.SetActive(isShow_9);
        useButtonList[9].gameObject.SetActive(isShow_10);
        useButtonList[10].gameObject.SetActive(isShow_11);
        useButtonList[11].gameObject.SetActive(isShow_12);
        useButtonList[12].gameObject.SetActive(isShow_13);
        useButtonList[13].gameObject.SetActive(isShow_14);
    }

    /// <summary>
    /// The request always asks for one unit of the item.
    /// </summary>
    void sendUseItem(int num)
    {
        loadingCon.Instance.setBool(true);
        JsonCommand JsonCommand = new JsonCommand("role.useItem");
        JsonCommand.appendParam("itemId", myItem.Id);
        JsonCommand.appendParam("num",1);
        GameAuxiliary.sendDataWait(JsonCommand, useItemBreck);
    }
    public bool useItemBreck(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);
        closeGameButton();
        if (data.isSuccess())
        {
            Log.error("发送获取背包的数据");
            if (gameObject != null)
            {
                // ItemValue must hold at least two integer fields split by '#'. The teleport
                // checks read them only for DataID 34 or 39, and int.Parse throws on non-numeric
                // text.
                string[] stdStr = UtilTools.splitStrs(mystd.ItemValue, '#', StringSplitOptions.RemoveEmptyEntries);
                if (myItem.DataID == 34 && int.Parse(stdStr[0]) == 3 && int.Parse(stdStr[1]) == 1)
                {
                    Log.error("盟重传送");
                    GudingConvey();
                }
                else if (myItem.DataID == 39 && int.Parse(stdStr[0]) == 3 && int.Parse(stdStr[1]) == 0)
                {
                    Log.error("随机传送");
                    RaomConvey();
                }
                // Runs after a possible teleport, so the backpack is refreshed whether or not a
                // teleport happened.
                suaxing();
            }
            return true;
        }
        return false;
    }


    /// <summary>
    /// Sends the given count, which is the whole stack on every path here.
    /// </summary>
    void sendDiscardItem(int num)
    {
        loadingCon.Instance.setBool(true);
        JsonCommand JsonCommand = new JsonCommand("role.discardItem");
        JsonCommand.appendParam("itemId", myItem.Id);
        JsonCommand.appendParam("num", num);
        loadingCon.Instance.setBool(true);
        GameAuxiliary.sendDataWait(JsonCommand, discardItemBreck);
    }
    /// <summary>
    /// On success, the local item record is deleted first, then the backpack view and the common
    /// backpack controller are rebuilt from the updated data.
    /// </summary>
    public bool discardItemBreck(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);
        closeGameButton();
        if (data.isSuccess())
        {
            UtilJsonData.deletePropData(myItem.Id);   
            Log.log("发送获取背包的数据");
            suaxing();
            commonBackPackCon commonBackPack_C = FindObjectOfType<commonBackPackCon>();
            if (commonBackPack_C != null)
            {
                commonBackPack_C.initialize();
            }
            return true;
        }
        return false;

    }


/// <summary>
/// 从背包到仓库存储
/// </summary>
    public bool moveToWare(ReceiveData data)
    {
        // Hides loading and closes whatever the outcome; on success the warehouse view refreshes
        // through storageAccomplish.
        loadingCon.Instance.setBool(false);
        closeGameButton();
        if (data.isSuccess())
        {
            warehouseCon warehouse_g = FindObjectOfType<warehouseCon>();
            if (warehouse_g != null)
            {
                warehouse_g.storageAccomplish();
            }
        }

        return data.isSuccess();

    }
   

    public void takeOutInit()
    {
        
        BriraTroHelper.instance.PlaySound(1);
        // The backpack limit of 60 is checked against PropDatas, the same check demountButton
        // uses.
        if (CQGameVariable.PropDatas.Count < 60)
        {
            loadingCon.Instance.setBool(true);
            Log.log("从仓库取出到背包方法");
            JsonCommand jscommand = new JsonCommand("role.moveToBag");
            jscommand.appendParam("itemId", myItem.Id);
            loadingCon.Instance.setBool(true);
            GameAuxiliary.sendDataWait(jscommand, moveToBag);
        }
        else
        {
            UGUIUtilTips.showTips("您的背包已满", true);
        }
    }
    /// <summary>
    /// Uses the same refresh as moveToWare, so the warehouse view redraws after either direction.
    /// </summary>
    public bool moveToBag(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);
        closeGameButton();
        if (data.isSuccess())
        {
            warehouseCon warehouse_g = FindObjectOfType<warehouseCon>();
            if (warehouse_g != null)
            {
                warehouse_g.storageAccomplish();
            }
        }
        return data.isSuccess();
    }



    /// <summary>
    /// Unequipping needs backpack room, and sends the item's Place as the position. The place is
    /// also stored in CQGameVariable.replaceId before sending.
    /// </summary>
    public void demountButton()
    {
        
        BriraTroHelper.instance.PlaySound(1);
        if (CQGameVariable.PropDatas.Count < 60)
        {
            JsonCommand jscommand = new JsonCommand("role.offEquip");
            jscommand.appendParam("position", myItem.Place);
            Log.log("发送卸下装备物品命令" + myItem.Place);
            CQGameVariable.replaceId = myItem.Place;
            loadingCon.Instance.setBool(true);
            GameAuxiliary.sendDataWait(jscommand, getEquip);
           
        }
        else
        {
            UGUIUtilTips.showTips("您的背包已满", true);
        }
    }
    /// <summary>
    /// Hides loading and closes the popup; the success flag is only logged and returned.
    /// </summary>
    public bool getEquip(ReceiveData data)
    {
        loadingCon.Instance.setBool(false);
        closeGameButton();
        if (data.isSuccess())
        {
            Log.log("卸下装备命令");
        }
        return data.isSuccess();
    }

    //用来设置  跳转按钮是否显示
    public void setPropertyApproach(bool isShow, bool isShow_2)
   {
        // The first flag shows the property panel and the second the explanation panel.
        property.SetActive(isShow);
        explain.SetActive(isShow_2);
    }
}
