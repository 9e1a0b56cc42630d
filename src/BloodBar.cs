/*
 * Drives a world-space canvas that floats above a role: a name label, a health bar with frame and
 * number, a mana bar, and short-lived floating numbers and hit words. InitHP binds the bar to the
 * CQ_Base_Role on its parent, and it must run before any change is shown, because FlapNum returns
 * at once while roleCon is null. changeHpNew and changeMpNew update the fills and store the change
 * in piaoNum. PiaoType then picks a colour, and FlapNum builds digit sprites from that stored
 * value, so the store has to come before the flap. hpTypeImage picks the bar sprites and label
 * layout from the role type and its relation to the local player.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;
using WW;

public class BloodBar : MonoBehaviour
{

    public Text nameTe;
    public Image bloodImg; //血条
    public Image bloodImageFrame; //血条框子  
    public Image magicImg; //魔法条
    public Text xueNum; // 血条数值
    private float maxBlood; //最大生命值
    private float currentBlood; //当前生命值
    private float maxiMagic; //最大魔法值
    private float currentMagic; //当前魔法值
    private Vector3 rotation;//旋转中心
    private Vector3 oldRota;//旋转中心
    GameObject _camera;
    private float speed;
    private Transform piaozi;
    private Quaternion oldQua;

    private int roleId;//目标id
    private int type;//目标类型

    private CQ_Base_Role roleCon;

    /// <summary>
    /// Hex colour strings without a leading #, passed by PiaoType's cases to FlapNum, which
    /// converts them with GameColor.HexToColor.
    /// </summary>
    private string green = "07ea25";
    private string blue = "2db2ff";
    private string red = "ff0000";
    private string white = "ffffff";

    /// <summary>
    /// scsle1 is the local scale of each floating-text root under temp2_2, and scsle2 is temp2_2's
    /// own scale, so the two multiply on screen.
    /// </summary>
    Vector3 scsle1 = new Vector3(0.002f, 0.002f, 0.0f);
    Vector3 scsle2 = new Vector3(0.01f, 0.01f, 0.0f);

    private float offY = 1f;

    /// <summary>
    /// Container created in Awake half a unit below the bar; every floating number or word is
    /// parented here.
    /// </summary>
    GameObject temp2_2;
    private void Awake()
    {


        // Tilts the bar 30 degrees about X and remembers the resulting world rotation. Update
        // keeps pulling the bar back to oldQua, so the tilt holds even when the parent role turns.
        transform.localEulerAngles = new Vector3(30, 0, 0);
        oldRota = transform.eulerAngles;
        oldQua = transform.rotation;

        _camera = GameObject.Find("UICamera");
        GetComponent<CanvasScaler>().dynamicPixelsPerUnit = 60;
        // Moves this object and its active children to layer 5, Unity's built-in UI layer.
        // GetComponentsInChildren includes this object itself but skips inactive children.
        foreach (Transform t in GetComponentsInChildren<Transform>())
        {
            t.gameObject.layer = 5;
        }

        speed = 8;



        // Created after the layer loop, so it keeps the default layer of a new GameObject.
        temp2_2 = (new GameObject());
        temp2_2.transform.SetParent(transform);
        temp2_2.transform.localScale = Vector3.one;
        temp2_2.transform.localRotation = Quaternion.identity;
        temp2_2.transform.localPosition = Vector3.zero;
        // Places the container 0.5 units below the bar's origin in local space.
        temp2_2.transform.localPosition = new Vector3(temp2_2.transform.localPosition.x, temp2_2.transform.localPosition.y - 0.5f, temp2_2.transform.localPosition.z);

        temp2_2.transform.localScale = scsle2;

    }


    /// <summary>
    /// Turns the bar into a name-only label: it hides both bars and, when they are assigned, the
    /// number and the frame. It does not bind roleCon, so FlapNum stays silent for such a bar.
    /// </summary>
    public void initNpc(string name)
    {
        bloodImg.gameObject.SetActive(false);
        magicImg.gameObject.SetActive(false);
        if (xueNum != null)
        {
            xueNum.gameObject.SetActive(false);
        }
        if (bloodImageFrame != null)
        {
            bloodImageFrame.gameObject.SetActive(false);
        }
        nameTe.text = name;
    }
    public void InitHP(string name, float current, float max, int boss = 0, float scale = 1.0f)
    {
        // Counter-scales by the given factor: scale 2 gives a local scale of 0.5, and 0.5 gives 2.
        transform.localScale = Vector3.one * (1.0f / scale);
        nameTe.text = name;
        maxBlood = max;
        currentBlood = current;
        // The fill is the ratio of current to max; for example, 30 of 120 gives 0.25.
        bloodImg.fillAmount = current / max;
        if (xueNum != null)
        {
            xueNum.text = current.ToString("F0") + "/" + max.ToString("F0");
        }
        // Requires the parent to carry CQ_Base_Role; the roleCon set here is what later lets
        // FlapNum draw numbers.
        roleCon = this.transform.parent.GetComponent<CQ_Base_Role>();
        this.roleId = roleCon.IdSelf;
        this.type = (int)roleCon.cq_RoleType;
    }
    /// <summary>
    /// Shows one sprite word named by type: a "piao" root under temp2_2 at scsle1 holding one
    /// "piaozi" image at three times scale. Unlike FlapNum, it checks neither roleCon nor piaoNum.
    /// </summary>
    public void FlapFont(string type)
    {
        WW.Log.log(offY);

        //数字大小变化
        GameObject font2 = GameAuxiliary.getPrefabUI("piao");

        font2.transform.SetParent(temp2_2.transform);
        font2.transform.localScale = scsle1;
        font2.transform.localRotation = Quaternion.identity;
        font2.transform.localPosition = Vector3.zero;

        GameObject temp2 = GameAuxiliary.getPrefabUI("piaozi");
        temp2.transform.SetParent(font2.transform);
        temp2.transform.localScale = Vector3.one * 3;
        temp2.transform.localRotation = Quaternion.identity;
        temp2.transform.localPosition = Vector3.zero;

        temp2.GetComponent<Image>().sprite = GameAuxiliary.getResSprite(type);

    }
    /// <summary>
    /// Spells out piaoNum as sprites in the given colour: a sign sprite, then one sprite per digit,
    /// all under a fresh "piao" root. Nothing is drawn when roleCon is unset, the stored change is
    /// zero, or the role is dead.
    /// </summary>
    public void FlapNum(string color)
    {
        if (roleCon == null)
        {
            return;
        }
        if (piaoNum == 0 || roleCon.isdead)
        {
            return;
        }

        string s = piaoNum.ToString();
        //数字大小变化
        GameObject font2 = GameAuxiliary.getPrefabUI("piao");

        font2.transform.SetParent(temp2_2.transform);
        font2.transform.localScale = scsle1;
        font2.transform.localRotation = Quaternion.identity;
        font2.transform.localPosition = Vector3.zero;

        //减号
        if (s.Contains("-"))
        {
            // Drops the minus so the digit loop sees only digits; the sign is shown by sprite
            // bai_11 instead of bai_12. Example: piaoNum -125 gives sprites bai_11, bai_01,
            // bai_02, bai_05.
            s = s.Remove(0, 1);
            temp = GameAuxiliary.getPrefabUI("piaozi");
            temp.transform.SetParent(font2.transform);
            temp.transform.localScale = Vector3.one;
            temp.transform.localRotation = Quaternion.identity;
            temp.transform.localPosition = new Vector3(temp.transform.localPosition.x, temp.transform.localPosition.y, 0);
            temp.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("bai_11");
            temp.GetComponent<Image>().color = GameColor.HexToColor(color);
        }
        else
        {
            temp = GameAuxiliary.getPrefabUI("piaozi");
            temp.transform.SetParent(font2.transform);
            temp.transform.localScale = Vector3.one;
            temp.transform.localRotation = Quaternion.identity;
            temp.transform.localPosition = new Vector3(temp.transform.localPosition.x, temp.transform.localPosition.y, 0);
            temp.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("bai_12");
            temp.GetComponent<Image>().color = GameColor.HexToColor(color);

        }

        for (int i = 0; i < s.Length; i++)
        {
            temp = GameAuxiliary.getPrefabUI("piaozi");
            temp.transform.SetParent(font2.transform);
            temp.transform.localScale = Vector3.one;
            temp.transform.localRotation = Quaternion.identity;
            temp.transform.localPosition = new Vector3(temp.transform.localPosition.x, temp.transform.localPosition.y, 0);
            // Digit sprites are named "bai_0" plus the digit character, so '7' loads bai_07.
            temp.GetComponent<Image>().sprite = GameAuxiliary.getResSprite("bai_0" + s[i].ToString());
            temp.GetComponent<Image>().color = GameColor.HexToColor(color);
        }

    }

    /// <summary>
    /// Signed, truncated change from the latest changeHpNew or changeMpNew; FlapNum reads it.
    /// </summary>
    private int piaoNum;
    public void changeHp(float current, float max, float c = 0, int color = 0)
    {
        // The fixed arguments give a fill of 0/1 = 0 and the text "0/1". A c of 0 stores piaoNum
        // 0, so the green flap that follows returns without drawing.
        changeHpNew(0, 1.0f, 0, 0, 0); //此处就相当于将血量归零了 怪物死亡
    }

    /// <summary>
    /// Maps a DodgeState value to a sprite word: Dodge shows "shanbi", baoji shows "baoji", and any
    /// other value shows nothing.
    /// </summary>
    public void isHit(int type)
    {
        if (type == (int)DodgeState.Dodge)
        {
            FlapFont("shanbi");
        }
        else if (type == (int)DodgeState.baoji)
        {
            FlapFont("baoji");
        }

    }



    /// <summary>
    /// Clamps current at zero before both the text and the fill, so overkill shows 0/max. c is cast
    /// to int, truncating toward zero (-12.7 becomes -12), so any c between -1 and 1 stores 0 and
    /// nothing floats. A c of zero or more flaps green and below zero flaps red; the sign of c also
    /// picks FlapNum's sign sprite.
    /// </summary>
    public void changeHpNew(float current, float max, float c, int color, int fromId)
    {

        if (current <= 0)
        {

            current = 0;
        }

        piaoNum = (int)c;

        // F0 rounds to a whole number, so 45.6 of 120 shows "46/120".
        xueNum.text = current.ToString("F0") + "/" + max.ToString("F0"); //数值上

        if (bloodImg)
        {
            bloodImg.fillAmount = current / max; //血条位置上
        }

        //飘字
        if (c >= 0)
        {
            //正数绿色
            PiaoType(4);
        }
        else
        {
            //负数红色
            PiaoType(2);
        }

    }

    /// <summary>
    /// 飘蓝字
    /// </summary>
    /// <param name="current"></param>
    /// <param name="max"></param>
    /// <param name="c"></param>
    /// <param name="color"></param>
    /// <param name="fromId"></param>
    public void changeMpNew(float current, float max, float c, int color, int fromId) //此处改变的蓝量 都是减蓝 所以飘蓝
    {

        if (current <= 0)
        {
            current = 0;
        }

        // Uses the same piaoNum slot as health, so the blue flap shows this mana change.
        piaoNum = (int)c;

        // Only the fill changes here; no number text is updated for mana.
        magicImg.fillAmount = current / max;

        PiaoType(3);

    }

    /// <summary>
    /// Scratch reference reused for each sprite that FlapNum creates.
    /// </summary>
    GameObject temp;


    void Update()
    {
        // A factor of 0.9 covers most of the remaining angle each frame, so the bar settles back
        // on oldQua within a few frames, independent of frame time.
        transform.rotation = Quaternion.Slerp(transform.rotation, oldQua, 0.9f);
    }

    /// <summary>
    /// 控制飘字的颜色
    /// </summary>
    /// <param name="type"></param>
    private void PiaoType(int type)
    {
        // Only codes 1 to 4 draw: 1 is white, 2 red, 3 blue and 4 green; 0 and any other value
        // show nothing.
        switch (type)
        {
            case 0:
                break;
            case 1:
                FlapNum(white);
                break;
            case 2:
                FlapNum(red);
                break;
            case 3:
                FlapNum(blue);
                break;
            case 4:
                FlapNum(green);
                break;
            default:
                break;
        }
    }


    //显示ui的状态
    public void InitBlood(string name)
    {

    }
    public void ChangeBlood()
    {

    }
    public void ChangeMofa()
    {

    }

    //改变名字颜色
    public void ChangeNameColor(int hatred_value)
    {
        // Negative values return early and keep the current colour. Otherwise, above 200 is red,
        // 50 to 200 inclusive is yellow and below 50 is white; for example, 200 gives yellow and
        // 201 gives red.
        if (hatred_value < 0) { return; }
        if (hatred_value > 200)
        {
            nameTe.color = Color.red;
        }
        else if (hatred_value >= 50 && hatred_value <= 200)
        {
            nameTe.color = Color.yellow;
        }
        else if (hatred_value < 50)
        {
            nameTe.color = Color.white;
        }
    }

    //攻击中的颜色
    public void ChangeNameColor_2(bool isAtk)
    {
        // Only turns the name gray; false leaves the colour as it is.
        if (isAtk)
        {
            nameTe.color = Color.gray;
        }
    }
    /// <summary>
    /// 显示血条颜色
    /// </summary>
    /// <param name="id"></param>
    /// <param name="type"></param>
    public void hpTypeImage(int id, CQ_RoleType type)
    {
        // Players show the number text and get a bar sprite chosen by relation. The cases are the
        // local player's own id; a team member (only while myDuiWu is set) or a guild member; or
        // anyone else.
        if (type == CQ_RoleType.player)
        {
            if (xueNum != null)
            {
                xueNum.gameObject.SetActive(true);

                xueNum.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                xueNum.gameObject.transform.localPosition = new Vector3(0f, -0.116f, 0f);
                xueNum.color = Color.white;
            }


            if (id == CQGameVariable._cqRoleBase.id)
            {
                //自己为绿色
                bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_1");
                if (bloodImageFrame != null)
                {
                    bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_2");
                }
            }
            else if ((UtilJsonCommandData.havaZuDuiRole(id) && CQGameVariable.myDuiWu != null) || UtilJsonCommandData.haveGuildRole(id))
            {
                //队伍或行会为蓝色
                bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_4");
                if (bloodImageFrame != null)
                {
                    bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_2");
                }
            }
            else
            {
                //PK为红色
                bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_3");
                if (bloodImageFrame != null)
                {
                    bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_2");
                }
            }

            // SetNativeSize resizes each image to its sprite's pixel size, then the scale is reset
            // to one.
            bloodImg.SetNativeSize();
            bloodImageFrame.SetNativeSize();

            bloodImg.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            if (bloodImageFrame != null)
            {
                bloodImageFrame.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            nameTe.color = Color.white;
            nameTe.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 1);


        }
        else if (type == CQ_RoleType.monoster)
        {
            // Monsters get a smaller number (0.2 scale) and a name placed 1.3 units below, with
            // their own bar and frame sprites.
            if (xueNum != null)
            {
                Log.log("怪物==" + nameTe);
                xueNum.gameObject.SetActive(true);
                xueNum.gameObject.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
                xueNum.gameObject.transform.localPosition = new Vector3(0f, -0.116f, 0f);
                xueNum.color = Color.white;
            }
            //怪物为紫色
            bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_6");
            if (bloodImageFrame != null)
            {
                bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_5");
            }
            bloodImg.SetNativeSize();
            if (bloodImageFrame != null)
            {
                bloodImageFrame.SetNativeSize();
            }
            bloodImg.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            if (bloodImageFrame != null)
            {
                bloodImageFrame.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            nameTe.gameObject.transform.localScale = new Vector3(0.25f, 0.25f, 1);
            nameTe.gameObject.transform.localPosition = new Vector3(0f, -1.3f, 0f);
            nameTe.color = Color.white;

        }

        else if (type == CQ_RoleType.pet)
        {//宠物血条隐藏 

            // Pets hide the number. Bar sprites change only when the pet id is both a known role
            // and a key of petDic, and they then follow the owner's relation to the local player,
            // as for players.
            if (xueNum != null)
            {
                xueNum.gameObject.SetActive(false);
            }
            if (CQGameVariable.getRole(id) != null)
            {
                if (CQGameVariable.petDic.ContainsKey(id))
                {
                    CQ_Base_Role rtrp = CQGameVariable.petDic[id].zhurenObj.GetComponent<CQ_Base_Role>();
                    Log.log("圣兽的id" + rtrp.IdSelf);
                    if (rtrp.IdSelf == CQGameVariable._cqRoleBase.id)
                    {
                        //主人为自己则宠物为绿色
                        bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_7");
                        bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_5");
                        bloodImg.SetNativeSize();
                        if (bloodImageFrame != null)
                        {
                            bloodImageFrame.SetNativeSize();
                        }
                    }
                    else if ((UtilJsonCommandData.havaZuDuiRole(rtrp.IdSelf) && CQGameVariable.myDuiWu != null) || UtilJsonCommandData.haveGuildRole(rtrp.IdSelf))
                    {
                        //主人为队伍成员或则行会成员则宠物为蓝色
                        bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_4");
                        bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_5");
                    }
                    else
                    {
                        bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_6");
                        if (bloodImageFrame != null)
                        {
                            bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_5");
                        }
                        bloodImg.SetNativeSize();
                        if (bloodImageFrame != null)
                        {
                            bloodImageFrame.SetNativeSize();
                        }
                    }
                }
                // The name scale and green colour apply to any pet found by getRole, even when
                // petDic has no entry for it.
                nameTe.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                nameTe.color = Color.green;
            }
        }
        else if (type == CQ_RoleType.boss)
        {
            // Bosses get a centred number at 0.25 scale and the same bar and frame sprites as the
            // local player.
            if (xueNum != null)
            {
                xueNum.gameObject.SetActive(true);
                xueNum.gameObject.transform.localScale = new Vector3(0.25f, 0.25f, 1);
                xueNum.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
                xueNum.color = Color.white;
            }
            bloodImg.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_1");
            bloodImageFrame.sprite = UtilPic.setUGUISprite("Texture/ui/bloodStrip/ui_111_2");
            bloodImg.SetNativeSize();
            if (bloodImageFrame != null)
            {
                bloodImageFrame.SetNativeSize();
            }
            bloodImg.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            if (bloodImageFrame != null)
            {
                bloodImageFrame.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            nameTe.gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            nameTe.gameObject.transform.localPosition = new Vector3(0f, -1.3f, 0f);
            nameTe.color = Color.white;
        }

    }
    /// <summary>
    /// 登录网络请求
    /// </summary>
    public void loginUser()
    {
        // Builds a "user.checkVesion" request from the global version, platform type and dbmad5
        // values plus a fixed channel label; the reply goes to loginUser_BlackCall.
        WW.JsonCommand jsonCommand = new JsonCommand("user.checkVesion");
        jsonCommand.appendParam("version", GameLoadInitial.version);
        jsonCommand.appendParam("platformType", GameVariable.platformType);
        jsonCommand.appendParam("dbMd5", GameVariable.dbmad5);
        jsonCommand.appendParam("channelLabel", 1);//平台类型
        //网络请求			
        GameAuxiliary.sendDataWait(jsonCommand, loginUser_BlackCall, 5f, 2);
    }
    public bool loginUser_BlackCall(ReceiveData data)
    {
        // The result of isSuccess is not used; the callback returns true either way.
        data.isSuccess();
        return true;
    }


}
