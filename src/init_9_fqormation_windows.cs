/*
 * Runs one squad panel of four portrait slots whose occupants are kept as partner ids in
 * Partner_ID_box, the same array the owning init_9_Function_Layer_01 holds in squad_data_copy. A
 * first click on a slot selects it and puts the owner's partner list into pick mode. A second
 * click on another slot swaps or moves partners, a click on a list card comes back through
 * add_RolePartner, and the uninstall button clears a slot. Each finished change resets every slot
 * and the list to browse, updates the id array, then asks the owner to send the change to the
 * server.
 */
using System.Collections;
using UnityEngine;

public class init_9_fqormation_windows : MonoBehaviour
{
    public delegate void State_Switch_Button_delegate(int squad_Number, int[] ID_box, GameObject objd);

    public init_9_Function_Layer_01 basis_Objd;
    public GameObject head_portrait;
    public UIGrid head_portrait_List;
    public GameObject State_Switch_Button;
    public UISprite Main_Pic;
    private bool is_enable;
    /// <summary>
    /// Slot picked by the previous click; null when no selection is pending. The state of its coat
    /// tells the next click whether a swap or move can complete.
    /// </summary>
    private GameObject last_Event_object;
    private ArrayList head_portrait_Box;
    /// <summary>
    /// Partner id per slot, 0 for empty; assigned by the owner and shared with it, so writes here
    /// change squad_data_copy.
    /// </summary>
    public int[] Partner_ID_box;
    public State_Switch_Button_delegate State_Switch_Button_delegate_XX;
    /// <summary>
    /// Index of this squad, 0 to 2, set by the owner before init.
    /// </summary>
    private int squad_Number = -1;

    public bool Is_enabel
    {
        get { return is_enable; }
        set { is_enable = value; }
    }

    public int Squad_Number
    {
        get { return squad_Number; }
        set { squad_Number = value; }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void init()
    {
        // The pool must exist before add_head_portrait indexes it.
        init_head_portrait_Box();
        add_head_portrait();
        set_State_Switch_Button();
    }

    public void init_head_portrait_Box()
    {
        if (head_portrait_Box == null)
        {
            head_portrait_Box = new ArrayList();
            return;
        }
        foreach (object item in head_portrait_Box)
        {
            NGUITools.SetActive((GameObject)item, false);
        }
    }

    public void set_State_Switch_Button()
    {
        init_State_Switch_Button_Sprite buttonSprite = State_Switch_Button.GetComponent<init_State_Switch_Button_Sprite>();
        // Button and backdrop sprite follow Is_enabel, which the owner sets when a squad is
        // switched on or off.
        if (!is_enable)
        {
            buttonSprite.set_button_State(false);
            WW.UtilPic.setUISprite("anniu_2", Main_Pic);
            return;
        }
        buttonSprite.set_button_State(true);
        WW.UtilPic.setUISprite("anniu_1", Main_Pic);
    }

    public void add_head_portrait()
    {
        // Four pooled slots; each coat's Serial_number is its index into Partner_ID_box, and both
        // its callbacks come back to this panel.
        for (int i = 0; i < 4; i++)
        {
            GameObject item = null;
            if (i < head_portrait_Box.Count)
            {
                item = head_portrait_Box[i] as GameObject;
            }
            else
            {
                item = NGUITools.AddChild(head_portrait_List.gameObject, head_portrait);
                head_portrait_Box.Add(item);
            }
            NGUITools.SetActive(item, true);
            item.name = (1000 + i).ToString();
            init_9_partner_function_coat coat = item.GetComponent<init_9_partner_function_coat>();
            coat.this_Button_Black = new init_9_partner_function_coat.partner_show_button_BlackCall(user_head_portrait_button_BlackCall);
            coat.this_uninstall_button = new init_9_partner_function_coat.uninstall_button_BlackCall_WS(delete_target_ID);
            coat.Serial_number = i;
            coat.init();
        }
        head_portrait_List.repositionNow = true;
    }

    /// <summary>
    /// Two-click slot editing. A first click on a filled slot sets it to Uninstall_Mode and the
    /// others to Exchange; clicking one of those swaps the two. Example: ids [101, 0, 205, 0],
    /// click slot 0 then slot 2, gives [205, 0, 101, 0] and two usePartner requests, pos 0 with 205
    /// and pos 2 with 101. An empty first slot gets Add_a_model with the others in browse, so only
    /// a list card can fill it.
    /// </summary>
    public void user_head_portrait_button_BlackCall(int Serial_number, RolePartner data, GameObject objd)
    {
        WW.Log.warn("序号 = " + Serial_number);
        // Clicking the selected slot again cancels the selection.
        if (last_Event_object == objd)
        {
            WW.Log.warn("=================重复的点击=========================");
            set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, -1, partner_function_coat_worke_state.Browse_Mode);
            basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Browse_Mode, gameObject, squad_Number, true);
            last_Event_object = null;
            return;
        }
        if (data != null)
        {
            WW.Log.warn("名字 = " + data.Itinfo_partner.Name);
            if (last_Event_object != null)
            {
                init_9_partner_function_coat lastCoat = last_Event_object.GetComponent<init_9_partner_function_coat>();
                init_9_partner_function_coat currentCoat = objd.GetComponent<init_9_partner_function_coat>();
                if (lastCoat.worke_state == partner_function_coat_worke_state.Uninstall_Mode && currentCoat.worke_state == partner_function_coat_worke_state.Exchange)
                {
                    RolePartner temp = lastCoat.RolePartner_Data;
                    lastCoat.RolePartner_Data = currentCoat.RolePartner_Data;
                    currentCoat.RolePartner_Data = temp;
                    Partner_ID_box[lastCoat.Serial_number] = lastCoat.RolePartner_Data.Itinfo_partner.InfoID;
                    Partner_ID_box[currentCoat.Serial_number] = currentCoat.RolePartner_Data.Itinfo_partner.InfoID;
                    set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, -1, partner_function_coat_worke_state.Browse_Mode);
                    basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Browse_Mode, gameObject, squad_Number, false);
                    basis_Objd.user_usePartner_Net(Partner_ID_box[lastCoat.Serial_number], Squad_Number, lastCoat.Serial_number);
                    basis_Objd.user_usePartner_Net(Partner_ID_box[currentCoat.Serial_number], Squad_Number, currentCoat.Serial_number);
                    last_Event_object = null;
                    return;
                }
            }
            set_all_head_portrait(partner_function_coat_worke_state.Exchange, Serial_number, partner_function_coat_worke_state.Uninstall_Mode);
            basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Alternative, gameObject, squad_Number, true);
        }
        else
        {
            WW.Log.warn("名字 =  没有数据");
            // Moving a selected partner onto an empty Exchange slot sets the old slot to 0 and
            // sends only the new position.
            if (last_Event_object != null)
            {
                init_9_partner_function_coat lastCoat = last_Event_object.GetComponent<init_9_partner_function_coat>();
                init_9_partner_function_coat currentCoat = objd.GetComponent<init_9_partner_function_coat>();
                if (lastCoat.worke_state == partner_function_coat_worke_state.Uninstall_Mode && currentCoat.worke_state == partner_function_coat_worke_state.Exchange)
                {
                    currentCoat.RolePartner_Data = lastCoat.RolePartner_Data;
                    lastCoat.RolePartner_Data = null;
                    Partner_ID_box[lastCoat.Serial_number] = 0;
                    Partner_ID_box[currentCoat.Serial_number] = currentCoat.RolePartner_Data.Itinfo_partner.InfoID;
                    set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, -1, partner_function_coat_worke_state.Browse_Mode);
                    basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Browse_Mode, gameObject, squad_Number, false);
                    basis_Objd.user_usePartner_Net(Partner_ID_box[currentCoat.Serial_number], Squad_Number, currentCoat.Serial_number);
                    last_Event_object = null;
                    return;
                }
            }
            set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, Serial_number, partner_function_coat_worke_state.Add_a_model);
            basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Alternative, gameObject, squad_Number, true);
        }
        // Any click that opens a selection is remembered for the next click or for
        // add_RolePartner.
        last_Event_object = objd;
        WW.Log.warn("本次事件发起者记录下来");
    }

    public void State_Switch_Button_BlackCall()
    {
        WW.Log.warn("阵容启用按钮.......");
        // The owner decides which squad is active and records this panel.
        State_Switch_Button_delegate_XX(Squad_Number, Partner_ID_box, gameObject);
    }

    public void delete_target_ID(int Serial_number, RolePartner data, GameObject objd)
    {
        // Only indices inside the slot array are cleared; any other index is just logged.
        if (Serial_number < Partner_ID_box.Length)
        {
            WW.Log.warn("++++++++++++++++++++++++++++");
            init_9_partner_function_coat coat = objd.GetComponent<init_9_partner_function_coat>();
            coat.RolePartner_Data = null;
            Partner_ID_box[Serial_number] = 0;
            set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, -1, partner_function_coat_worke_state.Browse_Mode);
            basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Browse_Mode, gameObject, squad_Number, false);
            last_Event_object = null;
            basis_Objd.delPartner_Net(Squad_Number, coat.Serial_number);
            return;
        }
        WW.Log.warn("指定位置超过了数组的极限长度, 你确定没有传错值吗?!!!!!");
    }

    /// <summary>
    /// Every slot gets type except the one whose Serial_number equals special_location, which gets
    /// special_type; -1 matches no slot, so all get type.
    /// </summary>
    public void set_all_head_portrait(partner_function_coat_worke_state type, int special_location, partner_function_coat_worke_state special_type = partner_function_coat_worke_state.Browse_Mode)
    {
        if (head_portrait_Box != null)
        {
            foreach (object item in head_portrait_Box)
            {
                init_9_partner_function_coat coat = ((GameObject)item).GetComponent<init_9_partner_function_coat>();
                if (coat.Serial_number == special_location)
                {
                    coat.set_worke_State(special_type);
                }
                else
                {
                    coat.set_worke_State(type);
                }
            }
        }
        else
        {
            WW.Log.warn("head_portrait_Box");
        }
    }

    public void add_RolePartner(RolePartner data)
    {
        // Needs a selected slot; the card's partner replaces whatever that slot held, unless the
        // partner already sits in a slot of this squad.
        if (last_Event_object != null)
        {
            if (is_have_infoID(data.Itinfo_partner.InfoID))
            {
                WW.Log.warn("这个英雄已经加入了队列,  不能再添加~~~~~~");
                return;
            }
            init_9_partner_function_coat coat = last_Event_object.GetComponent<init_9_partner_function_coat>();
            coat.RolePartner_Data = data;
            Partner_ID_box[coat.Serial_number] = coat.RolePartner_Data.Itinfo_partner.InfoID;
            coat.update_use_head_pic();
            set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, -1, partner_function_coat_worke_state.Browse_Mode);
            basis_Objd.set_All_init_partner_show_box(partner_function_coat_worke_state.Browse_Mode, gameObject, squad_Number, false);
            last_Event_object = null;
            basis_Objd.user_usePartner_Net(data.Itinfo_partner.InfoID, Squad_Number, coat.Serial_number);
            return;
        }
        WW.Log.warn("上一次操作对象是无效的  last_Event_object = null ");
    }

    public bool is_have_infoID(int infoID)
    {
        for (int i = 0; i < Partner_ID_box.Length; i++)
        {
            if (Partner_ID_box[i] == infoID)
            {
                return true;
            }
        }
        return false;
    }
}
