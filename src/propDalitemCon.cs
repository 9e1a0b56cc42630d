/*
 * Controls one item slot cell. init takes a CQPackData, builds its id#num#dataId string, and shows
 * the icon, the stack count and the quality animation; init_2 takes such a string directly and
 * shows the same from it. Clicking plays a sound and then routes by open type. Most listed types
 * open packDetails with myItem, dalGoodOppsite first fetches the item from the server by id, and
 * euipUpPack hands myItem to equipUpShowCon.
 */
using LitJson;
using System;
using WW;
using UnityEngine;
using UnityEngine.UI;

public class propDalitemCon : MonoBehaviour
{
    public GameObject dataView;

    /// <summary>
    /// Set only by init; init_2 leaves it unchanged, so click branches that read it rely on init
    /// having run for this slot.
    /// </summary>
    CQPackData myItem;

    propDetailsEnumType myOpenType;
    public GameObject equipmentAnimatorGame;

    public Image propIocn;
    public Text propNum;
    public Button  dataButton;

    /// <summary>
    /// The slot's id#num#dataId string, built by init or passed to init_2. The dalGoodOppsite click
    /// reads its first field.
    /// </summary>
    private string myItemsStr = "";
    void Start()
    {
        dataButton.onClick.AddListener(onThisButton);

    }
    public void init(CQPackData itItem, propDetailsEnumType openType)
    {
        myOpenType = openType;
        myItem = itItem;
        // For example, Id 57, Num 3 and DataID 3001 become 57#3#3001.
        myItemsStr = itItem.Id.ToString() + "#" + itItem.Num.ToString() + "#" + itItem.DataID.ToString();
        cq_info_stditems cq = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);
        if (cq != null)
        {
            propIocn.sprite = UtilPic.setUGUISprite("Texture/prop/" + cq.Looks);
            // The count label appears only for stacks above one; single items show an empty label.
            if (itItem.Num > 1)
            {
                propNum.text = itItem.Num.ToString();
            }
            else
            {
                propNum.text = "";
            }

            // The table row's Quality drives the frame animation when the animator object carries
            // a SpriteAnimator.
            SpriteAnimator animator = equipmentAnimatorGame.GetComponent<SpriteAnimator>();
            if (animator != null)
            {
                animator.Init(cq.Quality);
            }
        }
    }

    public void init_2(string items, propDetailsEnumType openType)
    {
        myOpenType = openType;
        myItemsStr = items;
        setInfo(myItemsStr);
    }

    public void setDataView(bool isShow)
    {
        dataView.SetActive(isShow);
    }

    public void onThisButton()
    {
        Log.log("道具打开状态" + myOpenType);
        BriraTroHelper.instance.PlaySound(SoundListEnum.MUSIC_FRAME_SHUTDOWN);
        // These four types, dalGoodPack and dalGoodOnOur all follow the same path: show the
        // backpack's detail parent, then pass myItem, its table row and the open type to
        // packDetails.
        if(myOpenType == propDetailsEnumType.propDetailsPack||
            myOpenType == propDetailsEnumType.stallUpPack|| 
            myOpenType == propDetailsEnumType.propDetailsHouse ||
            myOpenType == propDetailsEnumType.propDetailsHousePack)
        {
            independCommonBackPack cqMoneyDropCon = FindObjectOfType<independCommonBackPack>();
            if (cqMoneyDropCon != null)
            {
                cqMoneyDropCon.setPackDetailsParentBool(true);
            }
            cq_info_stditems cq = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);
            packDetails _packDetails = FindObjectOfType<packDetails>();
            if (_packDetails != null)
            {
                _packDetails.init(myItem, cq,myOpenType);
            }
        }
        else if(myOpenType == propDetailsEnumType.dalGoodPack)
        {
            independCommonBackPack cqMoneyDropCon = FindObjectOfType<independCommonBackPack>();
            if (cqMoneyDropCon != null)
            {
                cqMoneyDropCon.setPackDetailsParentBool(true);
            }
            cq_info_stditems cq = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);
            packDetails _packDetails = FindObjectOfType<packDetails>();
            if (_packDetails != null)
            {
                _packDetails.init(myItem, cq, myOpenType);
            }
        }
        else if(myOpenType == propDetailsEnumType.dalGoodOppsite)
        {
            // This slot may have only the string, so the first field is sent as itemId and details
            // open in the reply callback aaa.
            int[] itemInfo = UtilTools.splitInts(myItemsStr, '#', StringSplitOptions.RemoveEmptyEntries);
            sendSingleItemData(itemInfo[0]);
        }
        else if(myOpenType == propDetailsEnumType.dalGoodOnOur)
        {
            independCommonBackPack cqMoneyDropCon = FindObjectOfType<independCommonBackPack>();
            if (cqMoneyDropCon != null)
            {
                cqMoneyDropCon.setPackDetailsParentBool(true);
            }
            cq_info_stditems cq = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);
            packDetails _packDetails = FindObjectOfType<packDetails>();
            if (_packDetails != null)
            {
                _packDetails.init(myItem, cq, myOpenType);
            }
        }
        else if(myOpenType == propDetailsEnumType.euipUpPack)
        {
            Log.log("设置传入玩家要强化的装备数据");
            equipUpShowCon _upShowCon = FindObjectOfType<equipUpShowCon>();
            if (_upShowCon != null)
            {
                _upShowCon.setGoldShuxing(myItem);
            }
        }
    }

    /// <summary>
    /// The second field is the count and the third the table id; the first field is not used here.
    /// </summary>
    public void setInfo(string itemInfo)
    {
        int[] propItemId = UtilTools.splitInts(itemInfo, '#', StringSplitOptions.RemoveEmptyEntries);
        if(propItemId[1]> 1)
        {
            propNum.text = propItemId[1].ToString();
        }
        else
        {
            propNum.text = "";
        }

        cq_info_stditems cq = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, propItemId[2]);
        if (cq != null)
        {
            propIocn.sprite = UtilPic.setUGUISprite("Texture/prop/" + cq.Looks);
            SpriteAnimator animator = equipmentAnimatorGame.GetComponent<SpriteAnimator>();
            if (animator != null)
            {
                animator.Init(cq.Quality);
            }
        }
    }

    public void sendSingleItemData(int id)
    {
        JsonCommand item = new JsonCommand("role.singleItemData");
        item.appendParam("itemId", id);
        GameAuxiliary.sendDataWait(item, aaa);
    }

    /// <summary>
    /// Builds a CQPackData from the reply's itemInfo node. myOpenType is read when the reply
    /// arrives, so re-initialising the slot before then changes the type passed to packDetails.
    /// </summary>
    public bool aaa(ReceiveData data)
    {
        if (data.isSuccess())
        {
            CQPackData cq = new CQPackData(UtilJson.getData(((JsonReceiveData)data).Data, "itemInfo"));
            independCommonBackPack  cqMoneyDropCon = FindObjectOfType<independCommonBackPack>();
            if (cqMoneyDropCon != null)
            {
                cqMoneyDropCon.setPackDetailsParentBool(true);
            }
            cq_info_stditems cqGame = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, cq.DataID);
            packDetails _packDetails = FindObjectOfType<packDetails>();
            if(_packDetails!= null)
            {
                _packDetails.init(cq, cqGame,myOpenType);
            }
        }
        return data.isSuccess();
    }
}
