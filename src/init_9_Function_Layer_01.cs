/*
 * Drives the partner screen: a paged list of the player's partners, four cards per page, beside
 * three squad panels whose four-slot id arrays are held in squad_data_copy. init builds data and
 * pools in a fixed order, since add_formation_windows reads the id arrays and the pool prepared
 * just before it. Squad panels call set_All_init_partner_show_box to switch the list between
 * browse, pick and in-squad states, and a card clicked during a pick is handed to the waiting
 * panel's add_RolePartner. Lineup changes reach the server through the *_Net methods and
 * State_Switch_Button_BlackCall. A card clicked outside a pick opens a single detail view, which
 * can be swapped for an unlock view and back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class init_9_Function_Layer_01 : MonoBehaviour
{
    public GameObject Partner_Details_socket;
    public GameObject Partner_Details;
    /// <summary>
    /// Single detail view, built on first need and then reused; once its own exit button destroys
    /// it, Unity's null check on this field turns true and the next card click builds a new one.
    /// </summary>
    private GameObject Partner_Details_objd;
    public GameObject partner_unlock;
    private GameObject partner_unlock_objd;
    public GameObject partner_show_box;
    public UIGrid partner_show_box_List;
    /// <summary>
    /// Pool of list cards under partner_show_box_List; it grows to A_single_page entries and is
    /// reused across pages, hiding unused cards rather than destroying them.
    /// </summary>
    private ArrayList partner_show_box_Data_Box;
    public UILabel paging_Label;
    private int maxPage;
    public GameObject formation_windows;
    public GameObject formation_windows_list;
    /// <summary>
    /// Pool of the three squad panels, filled on demand by add_formation_windows and only hidden on
    /// re-init.
    /// </summary>
    public ArrayList formation_windows_data_Box;
    public GameObject enable_squad;
    /// <summary>
    /// The id array of the squad last switched on; it is the panel's own Partner_ID_box reference,
    /// so the panel's slot edits show here.
    /// </summary>
    public int[] enable_squad_ID_box;
    private GameObject current_events;
    public List<int[]> squad_data_copy;
    public Lineup_Change_State Working_State;
    /// <summary>
    /// Squad panel waiting for a partner to be picked from the list, with its squad index in
    /// last_Formation_Number; null and -1 when no panel waits.
    /// </summary>
    private GameObject last_originator;
    /// <summary>
    /// One-based page index; A_single_page is the number of cards per page.
    /// </summary>
    private int currPage = 1;
    private int A_single_page = 4;
    public int enable_squad_number = -1;
    private List<RolePartner> partnerList = new List<RolePartner>();
    private int last_Formation_Number = -1;

    public int CurrPage
    {
        get { return currPage; }
        set { currPage = value; }
    }

    public int MaxPage
    {
        get { return maxPage; }
        set { maxPage = value; }
    }

    public int[] Enable_squad_ID_box
    {
        get { return enable_squad_ID_box; }
        set { enable_squad_ID_box = value; }
    }

    public void init()
    {
        // Order matters: squad_data_copy is read by add_formation_windows, and the two reset calls
        // create each pool on the first run, which the loops after them need to be non-null.
        Create_or_update_squad_data_copy();
        init_partner_show_box_Data_Box();
        init_formation_windows_data_Box();
        add_formation_windows();
        initLeftData(0);
        initLeft();
    }

    public void initLeft()
    {
        // Always returns to page 1, recomputing MaxPage from partnerList before changePage fills
        // the cards.
        CurrPage = 1;
        initPage(CurrPage);
        changePage();
    }

    /// <summary>
    /// Lists the user's stored partners: 0 means all, 1 to 5 only those whose info_partner type
    /// (partner_type) is that number, so any other number gives an empty list.
    /// </summary>
    public void initLeftData(int button_Number)
    {
        WW.Log.log(WW.partner_type.addHP);
        if (button_Number == 0)
        {
            WW.Log.warn("全");
        }
        else if (button_Number == 1)
        {
            WW.Log.warn("物攻");
        }
        else if (button_Number == 2)
        {
            WW.Log.warn("魔攻");
        }
        else if (button_Number == 3)
        {
            WW.Log.warn("治疗");
        }
        else if (button_Number == 4)
        {
            WW.Log.warn("辅助");
        }
        else if (button_Number == 5)
        {
            WW.Log.warn("封印");
        }
        else
        {
            WW.Log.warn("不能识别的按钮编号");
        }
        // The filtered list replaces partnerList through initPartner, which also resets paging to
        // page 1.
        List<RolePartner> list = new List<RolePartner>();
        foreach (RolePartner partner in GameVariable.Roler.Ex.Partners.Values)
        {
            if (button_Number == 0 || (int)partner.Itinfo_partner.Type == button_Number)
            {
                list.Add(partner);
            }
        }
        initPartner(list);
    }

    /// <summary>
    /// One id array per squad (0 marks an empty slot): new four-slot arrays before the squad panels
    /// exist, afterwards the panels' own Partner_ID_box, so slot changes show here at once.
    /// </summary>
    public void Create_or_update_squad_data_copy()
    {
        squad_data_copy = new List<int[]>();
        for (int i = 0; i < 3; i++)
        {
            if (formation_windows_data_Box != null && i < formation_windows_data_Box.Count)
            {
                squad_data_copy.Add(((GameObject)formation_windows_data_Box[i]).GetComponent<init_9_fqormation_windows>().Partner_ID_box);
            }
            else
            {
                squad_data_copy.Add(new int[4]);
            }
        }
    }

    public void add_formation_windows()
    {
        for (int i = 0; i < 3; i++)
        {
            GameObject item = null;
            // Reuses a pooled panel when one exists, otherwise instantiates one under
            // formation_windows_list; the pool must already be non-null.
            if (i < formation_windows_data_Box.Count)
            {
                item = formation_windows_data_Box[i] as GameObject;
            }
            else
            {
                item = NGUITools.AddChild(formation_windows_list.gameObject, formation_windows);
                formation_windows_data_Box.Add(item);
            }
            item.name = (5000 + i).ToString();
            NGUITools.SetActive(item, true);
            init_9_fqormation_windows window = item.GetComponent<init_9_fqormation_windows>();
            window.Squad_Number = i;
            // Hands the panel the same array held in squad_data_copy, so its slot edits are what
            // set_All_init_partner_show_box reads.
            window.Partner_ID_box = squad_data_copy[i];
            // The panel's switch button calls back here to make this squad the active one.
            window.State_Switch_Button_delegate_XX = new init_9_fqormation_windows.State_Switch_Button_delegate(State_Switch_Button_BlackCall);
            window.basis_Objd = this;
            window.init();
        }
    }

    public void init_formation_windows_data_Box()
    {
        // The first call only creates the empty pool; later calls hide every pooled panel so
        // add_formation_windows can show and re-init them.
        if (formation_windows_data_Box == null)
        {
            formation_windows_data_Box = new ArrayList();
            return;
        }
        foreach (object item in formation_windows_data_Box)
        {
            NGUITools.SetActive(((GameObject)item).gameObject, false);
        }
    }

    public void initPartner(List<RolePartner> partnerList)
    {
        this.partnerList = partnerList;
        initLeft();
    }

    public void changePage()
    {
        WW.Log.warn("翻页按钮逻辑开始++++++++++++++++++++++++++++++");
        // Slice of partnerList for the current page, both ends clamped to the list length. With 9
        // partners on page 3: start 8, end 9, so the first card shows partnerList[8] and the other
        // three are hidden; a page past the end gives start equal to end and hides all four.
        int start = (CurrPage - 1) * A_single_page;
        if (start > partnerList.Count)
        {
            start = partnerList.Count;
        }
        int end = start + A_single_page;
        if (end > partnerList.Count)
        {
            end = partnerList.Count;
        }
        for (int i = 0; i < A_single_page; i++)
        {
            GameObject item = null;
            // Cards are created lazily up to four and then reused, so turning a page only rebinds
            // data.
            if (i < partner_show_box_Data_Box.Count)
            {
                item = partner_show_box_Data_Box[i] as GameObject;
            }
            else
            {
                item = NGUITools.AddChild(partner_show_box_List.gameObject, partner_show_box);
                partner_show_box_Data_Box.Add(item);
            }
            int index = i + start;
            if (index < end)
            {
                if (i < partner_show_box_Data_Box.Count)
                {
                    NGUITools.SetActive(item, true);
                    item.name = (1000 + i).ToString();
                }
                init_partner_show_box showBox = item.GetComponent<init_partner_show_box>();
                RolePartner partner = partnerList[index];
                // Each shown card's click is routed to init_partner_show_box_button_BalckCall.
                showBox.this_button_BlackCall_XX = new init_partner_show_box.this_button_BlackCall(init_partner_show_box_button_BalckCall);
                showBox.init(partner);
            }
            else
            {
                NGUITools.SetActive(item, false);
            }
            partner_show_box_List.repositionNow = true;
            paging_Label.text = "页数:" + CurrPage.ToString() + "/" + MaxPage.ToString();
        }
    }

    public void init_partner_show_box_Data_Box()
    {
        if (partner_show_box_Data_Box == null)
        {
            partner_show_box_Data_Box = new ArrayList();
            return;
        }
        foreach (object item in partner_show_box_Data_Box)
        {
            NGUITools.SetActive((GameObject)item, false);
        }
    }

    public void initPage(int showPag)
    {
        MaxPage = 0;
        CurrPage = showPag;
        // MaxPage is the count divided by four rounded up, with an empty list still giving one
        // page: 8 partners give 2, 9 give 3, 0 give 1.
        if (partnerList.Count > 0 && partnerList.Count % A_single_page == 0)
        {
            MaxPage = partnerList.Count / A_single_page;
            return;
        }
        MaxPage = partnerList.Count / A_single_page + 1;
    }

    public void open_partner_unlock(RolePartner data)
    {
        // The detail view is only hidden, so close_partner_unlock can show it again; any earlier
        // unlock view is destroyed so that just one exists under the socket.
        if (Partner_Details_objd != null)
        {
            NGUITools.SetActive(Partner_Details_objd, false);
        }
        if (partner_unlock_objd != null)
        {
            Destroy(partner_unlock_objd);
        }
        partner_unlock_objd = NGUITools.AddChild(Partner_Details_socket, partner_unlock);
        init_9_partner_unlock unlock = partner_unlock_objd.GetComponent<init_9_partner_unlock>();
        unlock.basis_Objd = this;
        unlock.init(data);
    }

    public void close_partner_unlock()
    {
        WW.Log.warn("++++++++++++++++++++++++++++++++++++");
        if (partner_unlock_objd != null)
        {
            Destroy(partner_unlock_objd);
        }
        if (Partner_Details_objd != null)
        {
            NGUITools.SetActive(Partner_Details_objd, true);
        }
    }

    public void State_Switch_Button_BlackCall(int squad_Number, int[] ID_box, GameObject objd)
    {
        WW.Log.warn("阵容编号 == " + squad_Number);
        // Only one squad is active at a time: the panel recorded in enable_squad is switched off
        // before the clicked one is switched on and recorded.
        if (enable_squad != null)
        {
            init_9_fqormation_windows lastWindow = enable_squad.GetComponent<init_9_fqormation_windows>();
            lastWindow.Is_enabel = false;
            lastWindow.set_State_Switch_Button();
        }
        init_9_fqormation_windows window = objd.GetComponent<init_9_fqormation_windows>();
        window.Is_enabel = true;
        window.set_State_Switch_Button();
        enable_squad = objd;
        enable_squad_number = squad_Number;
        enable_squad_ID_box = ID_box;
        // Tells the server the active team by its index, 0 to 2 as add_formation_windows numbers
        // them; no reply callback is given.
        WW.JsonCommand command = new WW.JsonCommand("user.usePartnerTeam");
        command.appendParam("userId", GameVariable.getPlayer().UserID);
        command.appendParam("teamId", enable_squad_number);
        GameAuxiliary.sendDataWait(command, (System.Func<ReceiveData, bool>)null);
    }

    /// <summary>
    /// Sets the state of every visible list card for a squad panel's action and records which
    /// panel, if any, now waits for a pick. In Alternative mode with a squad index, cards whose
    /// partner id is in that squad's array become Play_Pic and the rest Alternative; any other call
    /// applies type to all visible cards alike. Hidden pooled cards are left as they are.
    /// </summary>
    public void set_All_init_partner_show_box(partner_function_coat_worke_state type, GameObject originator, int Formation_Number = -1, bool isRecord = true)
    {
        if (partner_show_box_Data_Box != null)
        {
            // Moving to a different squad first puts the earlier waiting panel's slots back to
            // browse, clearing its selection.
            if (last_Formation_Number != Formation_Number && last_originator != null && Formation_Number != -1)
            {
                last_originator.GetComponent<init_9_fqormation_windows>().set_all_head_portrait(partner_function_coat_worke_state.Browse_Mode, -1, partner_function_coat_worke_state.Browse_Mode);
                if (isRecord)
                {
                    last_originator = originator;
                    last_Formation_Number = Formation_Number;
                }
                else
                {
                    last_originator = null;
                    last_Formation_Number = -1;
                }
            }
            if (type == partner_function_coat_worke_state.Alternative && Formation_Number != -1)
            {
                int[] squad = squad_data_copy[Formation_Number];
                foreach (GameObject item in partner_show_box_Data_Box)
                {
                    if (item.activeSelf)
                    {
                        init_partner_show_box showBox = item.GetComponent<init_partner_show_box>();
                        if (id_Have(showBox.RolePartner_Data.Itinfo_partner.InfoID, squad))
                        {
                            showBox.set_init_9_partner_function_coat_worke_state(partner_function_coat_worke_state.Play_Pic);
                        }
                        else
                        {
                            showBox.set_init_9_partner_function_coat_worke_state(partner_function_coat_worke_state.Alternative);
                        }
                    }
                }
            }
            else
            {
                foreach (GameObject item in partner_show_box_Data_Box)
                {
                    if (item.activeSelf)
                    {
                        item.GetComponent<init_partner_show_box>().set_init_9_partner_function_coat_worke_state(type);
                    }
                }
            }
        }
        else
        {
            WW.Log.warn("伙伴展示窗口容器是无效的对象!!!!!");
        }
        // With isRecord false the waiting panel is cleared, so an Alternative card click adds
        // nothing until a panel records itself again.
        if (isRecord)
        {
            last_originator = originator;
            last_Formation_Number = Formation_Number;
            return;
        }
        last_originator = null;
        last_Formation_Number = -1;
    }

    /// <summary>
    /// Linear scan of one squad's slot ids for the partner id.
    /// </summary>
    public bool id_Have(int infoID, int[] id_box)
    {
        for (int i = 0; i < id_box.Length; i++)
        {
            if (infoID == id_box[i])
            {
                return true;
            }
        }
        return false;
    }

    public void init_partner_show_box_button_BalckCall(RolePartner data, GameObject obje)
    {
        // Card clicks branch on the card's state: in Alternative the partner goes to the waiting
        // panel's selected slot, in Play_Pic the click is ignored since
        // set_All_init_partner_show_box marked it as already in that squad, and in any other state
        // the detail view opens.
        init_partner_show_box showBox = obje.GetComponent<init_partner_show_box>();
        if (showBox.get_head_portrait_objd_worke_state() == partner_function_coat_worke_state.Alternative)
        {
            if (last_originator != null)
            {
                last_originator.GetComponent<init_9_fqormation_windows>().add_RolePartner(data);
                return;
            }
        }
        else
        {
            if (showBox.get_head_portrait_objd_worke_state() == partner_function_coat_worke_state.Play_Pic)
            {
                WW.Log.warn("目前处于出战状态.......");
                return;
            }
            WW.Log.warn("目前处于非载入状态, 执行常规分支.......");
            if (Partner_Details_objd == null)
            {
                // Created once under the socket and reused; the details component is
                // re-initialised with the clicked partner each time.
                Partner_Details_objd = NGUITools.AddChild(Partner_Details_socket, Partner_Details);
            }
            init_9_Partner_Details details = Partner_Details_objd.GetComponent<init_9_Partner_Details>();
            details.basis_Objd = this;
            details.init(data);
        }
    }

    /// <summary>
    /// Returns the reply's success flag.
    /// </summary>
    public bool usePartner_net_Ok(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }

    /// <summary>
    /// Sends user.usePartner to place partner infoID at slot Pos_C, 0 to 3, of team Squad_Number_C;
    /// the calling panel has already updated its local slot array before this request goes out.
    /// </summary>
    public void user_usePartner_Net(int infoID, int Squad_Number_C, int Pos_C)
    {
        WW.Log.warn("开始发起伙伴出战变更通讯");
        WW.Log.warn("伙伴ID  == " + infoID);
        WW.Log.warn("阵容编号  == " + Squad_Number_C);
        WW.Log.warn("位置编号  == " + Pos_C);
        WW.JsonCommand command = new WW.JsonCommand("user.usePartner");
        command.appendParam("userId", GameVariable.getPlayer().UserID);
        command.appendParam("infoId", infoID);
        command.appendParam("teamId", Squad_Number_C);
        command.appendParam("pos", Pos_C);
        GameAuxiliary.sendDataWait(command, user_usePartner_Net_Ok);
    }

    public bool user_usePartner_Net_Ok(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }

    /// <summary>
    /// Sends user.delPartner to empty one slot of a team; as with usePartner, the panel clears the
    /// slot locally first.
    /// </summary>
    public void delPartner_Net(int Squad_Number_C, int Pos_C)
    {
        WW.Log.warn("开始发起伙伴卸载通讯");
        WW.Log.warn("阵容编号  == " + Squad_Number_C);
        WW.Log.warn("位置编号  == " + Pos_C);
        WW.JsonCommand command = new WW.JsonCommand("user.delPartner");
        command.appendParam("userId", GameVariable.getPlayer().UserID);
        command.appendParam("teamId", Squad_Number_C);
        command.appendParam("pos", Pos_C);
        GameAuxiliary.sendDataWait(command, delPartner_Net_Ok);
    }

    public bool delPartner_Net_Ok(ReceiveData data)
    {
        data.isSuccess();
        return data.isSuccess();
    }
}
