/*
 * Renders one equipment slot. init maps a slot index to an equipment position ID and looks up the
 * worn item with UtilJsonData.getCqEquips. It then shows either the item's icon and quality
 * animation or a placeholder image for that position. Clicking the wear button plays a sound,
 * opens the details panel through equipCon and independCommonBackPack, and passes the item with
 * its table row to packDetails. The item from the last init is kept in itEquip, which the click
 * handler and the equipItemDrag component both read.
 */
using LitJson;
using WW;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//装备界面装备物品单元
public class equipItemCon : MonoBehaviour
{


    //最下方显示装备物品的图片
    public Image icon;


    //点击穿戴
    public Button xueDingButton;


    //装备本体
    CQPackData itEquip;
    //当前物品类型
    cqEquipment itEquipsEnum;


    private void Start()
    {
        // Hooks the wear button to queDingButton once, when the slot starts.
        xueDingButton.GetComponent<Button>().onClick.AddListener(queDingButton);
    }


    //显示装备中的数据
    public CQPackData getItItem(int id)
    {
        // Returns the first equipped item whose Place equals id, in the dictionary's enumeration
        // order, or null if none matches.
        foreach (var it in CQGameVariable.CqEquipsList.Values)
        {
            if (it.Place == id)
            {
                return it;
            }

        }
        return null;
    }

    public Image backEquip;
    //装备物件名字图标
    public Image nameIcon;

    //传入，当前当前装备物品的种类，是身体位置的标记

    public void init(int posId)
    {
        // Slot index to position ID: 0→1020, 1→1040, 2→1110, 3→1060, 4→1000, 5→1010, 6→1030,
        // 7→1031, 8→1050, 9→1051, 10→1090, 11→1070, 12→1080, 13→1100. Any other index leaves itId
        // at 0 and itEquip null.
        int itId = 0;
        // Cleared first so an item from an earlier init call is not kept when the position is now
        // empty.
        itEquip = null;
        if (posId == 4)
        {
            itId = 1000;//武器
            // A null result from getCqEquips means nothing is worn in that position, and the slot
            // shows its placeholder.
            if (UtilJsonData.getCqEquips(1000) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1000);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 5)
        {
            itId = 1010;//盾牌
            if (UtilJsonData.getCqEquips(1010) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1010);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 0)
        {
            itId = 1020;//外衣
            if (UtilJsonData.getCqEquips(1020) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1020);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 6)
        {
            itId = 1030;//头盔
            if (UtilJsonData.getCqEquips(1030) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1030);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 7)
        {

            itId = 1031;//面罩
            if (UtilJsonData.getCqEquips(1031) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1031);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 8)
        {

            itId = 1050;//左戒指
            if (UtilJsonData.getCqEquips(1050) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1050);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 9)
        {

            itId = 1051;//右戒指
            if (UtilJsonData.getCqEquips(1051) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1051);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 1)
        {

            itId = 1040;//鞋子
            if (UtilJsonData.getCqEquips(1040) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1040);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 3)
        {

            itId = 1060;//腰带
            if (UtilJsonData.getCqEquips(1060) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1060);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 11)
        {

            itId = 1070;//手镯
            if (UtilJsonData.getCqEquips(1070) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1070);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 12)
        {

            itId = 1080;//坐骑
            if (UtilJsonData.getCqEquips(1080) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1080);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 10)
        {
            itId = 1090;//项链
            if (UtilJsonData.getCqEquips(1090) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1090);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 13)
        {
            itId = 1100;//翅膀
            if (UtilJsonData.getCqEquips(1100) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1100);
            }
            else
            {
                itEquip = null;
            }
        }
        else if (posId == 2)//时装
        {
            itId = 1110;
            if (UtilJsonData.getCqEquips(1110) != null)
            {
                itEquip = UtilJsonData.getCqEquips(1110);
            }
            else
            {
                itEquip = null;
            }
        }
        // Both images are renamed to the position ID, for example "1000" for posId 4, or "0" for
        // an unmatched index.
        backEquip.gameObject.name = itId.ToString();
        icon.gameObject.name = itId.ToString();
        // The button is hidden first and shown again only when an item was found.
        setEquiptBool(false);


        if (itEquip != null)
        {
            setEquiptBool(true);
            nameIcon.gameObject.SetActive(false);
            // The item's table row is found by DataID. Its Looks value completes the sprite path
            // under Texture/prop/, and its Quality is passed to the SpriteAnimator.
            WW.cq_info_stditems itCport = WW.GameData.getInstance.getTableByID<WW.cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, itEquip.DataID);
            icon.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + itCport.Looks);
            // spriteAnimatorGame must be assigned. The SpriteAnimator component on it is optional.
            var ss = spriteAnimatorGame.GetComponent<SpriteAnimator>();
            if (ss != null)
            {
                ss.Init(itCport.Quality);
            }
        }
        else
        {
            nameIcon.gameObject.SetActive(true);
            // The placeholder path uses posId + 1, so posId 4 loads equip_5.
            nameIcon.sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/smallButton/equip_" + (posId + 1));
        }
        equipItemDrag itdrag = xueDingButton.GetComponent<equipItemDrag>();
        if (itdrag != null)
        {
            // The drag component gets the same itEquip, which is null for an empty position.
            itdrag.init(itEquip);
        }
    }
    //点击道具进行操作
    public void queDingButton()
    {


        // The click sound plays before any panel is opened.
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        //播放道具点击声音

        Log.log("点击道具图片");
        equipCon itEqu = FindObjectOfType<equipCon>();
        if (itEqu != null)
        {
            itEqu.isOpenEquipDetails(true);//打开详情
        }
        independCommonBackPack itIndPack = FindObjectOfType<independCommonBackPack>();
        if (itIndPack != null)
        {
            itIndPack.setPackDetailsParentBool(true);
        }
        // Reads itEquip.DataID. The button that triggers this is active only when init has found
        // an item.
        var itItem = WW.GameData.getInstance.getTableByID<WW.cq_info_stditems>(WW.TABLE_NAME.cq_info_stditems, itEquip.DataID);
        packDetails itPackIt = FindObjectOfType<packDetails>();
        if (itPackIt != null)
        {
            // propDetailsBodyPack tells packDetails which context the item is shown from.
            itPackIt.init(itEquip, itItem, propDetailsEnumType.propDetailsBodyPack);
        }
    }



    public void setEquiptBool(bool isShow)
    {
        // Toggles the whole button object. init uses this to show the button only for filled
        // positions.
        xueDingButton.gameObject.SetActive(isShow);
    }
    /// <summary>
    /// 装备动画
    /// </summary>
    public GameObject spriteAnimatorGame;




}
