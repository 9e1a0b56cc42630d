using System.Text.Json.Nodes;
using Xunit;

/// <summary>
/// The COC client from its start scene ("COC": the NGUI root MainUI and the landing screen), driven as a
/// player does (type, click where the code adds the listener, send = what an editor-wired button calls),
/// against the server stand-in with stubs/GameServer/replies/coc.json.
/// </summary>
public class CocTests
{
    const string Replies = "stubs/GameServer/replies/coc.json";

    static string RepliesWith(string service, string entryJson)
    {
        JsonObject all = JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, Replies))).AsObject();
        all[service] = JsonNode.Parse(entryJson);
        return all.ToJsonString();
    }

    static bool Sent(string service) { return GameHost.Requests.Contains(service); }

    /// <summary>
    /// A fresh start: no saved account (a saved one logs in by itself at the landing), no server chosen and
    /// no replies still awaited from an earlier test's screens.
    /// </summary>
    static void Start(string replies = null)
    {
        if (replies == null) GameHost.ServerFile(Replies); else GameHost.Server(replies);
        File.Delete(Path.Combine(UnityEngine.Application.persistentDataPath, "auth.bat"));
        GameVariable.Game_Data_03.currently_selected_sever_Data = null;
        WW.UtilConnection.waitCommandDic.Clear();
        GameHost.Load("COC");
    }

    const string ServerPanel = "3_game_landing/Server_selection_windows";

    /// <summary>Landing -> account login -> the server panel with the login reply's server.</summary>
    static void LogIn(string replies = null)
    {
        Start(replies);
        Assert.True(GameHost.RunUntil(() => GameHost.Find("3_game_landing/Account_Login_window/Input_UP") != null));
        GameHost.Do("type 3_game_landing/Account_Login_window/Input_UP player1");
        GameHost.Do("type 3_game_landing/Account_Login_window/Input_Down secret1");
        GameHost.Do("send 3_game_landing/Account_Login_window Log_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => GameHost.Print(ServerPanel).Contains("[UILabel \"Server 1\"]")));
    }

    /// <summary>Logged in, the start button's token login on the chosen server.</summary>
    static void StartGame(string replies = null)
    {
        LogIn(replies);
        GameHost.Do("send " + ServerPanel + " Start_game_button_BlackCall");
    }

    static void ToMainScreen()
    {
        StartGame();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/1_Main_Ui") != null));
    }

    [Fact]
    public void Landing_login_and_server_choice_enter_the_main_screen()
    {
        GameVariable.getPlayer().UserID = 0;
        // The server list the selection screen asks for (over the socket) names the server anew.
        LogIn(RepliesWith("system.getBaseUrl", "{\"data\":{\"serverId\":1,\"ServerGame\":{\"id\":1,\"name\":\"North 1\",\"statusInt\":3,\"sendUrl\":\"http://127.0.0.1:8080/armyMain/json\"}}}"));
        Assert.Contains("[UILabel \"player1\"]", GameHost.Print(ServerPanel));
        GameHost.Do("send " + ServerPanel + " Select_server_button_BlackCall");
        const string selection = "MainUI/4_Server_selection";
        Assert.Contains("Server 1", GameHost.Print(selection + "/Server_cell_list"));
        init_4_Server_selection screen = GameHost.Find(selection).GetComponent<init_4_Server_selection>();
        Assert.True(GameHost.RunUntil(() => Sent("system.getBaseUrl") && screen.game_data_4.Servers_Box[0].Name == "North 1", 15));
        GameHost.Do("click " + selection + "/Area_cell_list/100/this_button");
        Assert.Contains("North 1", GameHost.Print(selection + "/Server_cell_list"));
        // Picking the server logs in there and opens the backpack; back from it, the selection exits.
        GameHost.Do("send " + selection + "/Server_cell_list/2000 oneself_button_Black_Call");
        Assert.True(GameHost.RunUntil(() => Sent("user.tokenLogin") && GameHost.Find("MainUI/7_Backpack") != null));
        GameHost.Do("send MainUI/7_Backpack/ExitButton(Clone) exit_Button_BlakcCall");
        GameHost.Do("click " + selection + "/ExitButton(Clone)/UIButton");
        Assert.Null(GameHost.Find(selection));
        Assert.Contains("[UILabel \"North 1\"]", GameHost.Print(ServerPanel));
        GameHost.Do("send " + ServerPanel + " Start_game_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/1_Main_Ui") != null));
        foreach (string s in new[] { "user.linkMainServer", "user.loginUser", "user.getGameServerList", "role.tokenLogin" })
            Assert.True(Sent(s), s);
        // The token login's user is the one whose cards the battle marks as the player's own; its
        // tasks came with the login reply.
        Assert.True(GameHost.RunUntil(() => GameHost.Print("MainUI/1_Main_Ui").Contains("任务数:2")));
        Assert.Contains("用户ID:1001", GameHost.Print("MainUI/1_Main_Ui"));
        Assert.Contains("日常任务数:1", GameHost.Print("MainUI/1_Main_Ui"));
    }

    [Fact]
    public void A_new_user_creates_a_role_and_reaches_the_main_screen()
    {
        StartGame(RepliesWith("role.tokenLogin", "{\"data\":{\"isNewUser\":1}}"));
        const string create = "MainUI/6_Create_the_role";
        Assert.True(GameHost.RunUntil(() => GameHost.Print(create).Contains("Swordsman")));
        Assert.Null(GameHost.Find("MainUI/1_Main_Ui"));
        // The second job; an empty name is refused with its tip.
        GameHost.Do("click " + create + "/RaceButtonParent/Button_Race(Clone)[1]");
        Assert.Contains("Casts spells from afar.", GameHost.Print(create + "/jobText"));
        GameHost.Do("type " + create + "/nameInput ");
        GameHost.Do("send " + create + " Create_the_role_OK");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("Enter a name.")));
        Assert.False(Sent("user.createUser"));
        GameHost.Do("type " + create + "/nameInput Morgana");
        GameHost.Do("send " + create + " Create_the_role_OK");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/1_Main_Ui") != null));
        Assert.True(Sent("user.createUser"));
        Assert.Null(GameHost.Find(create));
    }

    [Fact]
    public void Registration_sends_addUser_and_returns_to_login_with_the_account()
    {
        Start();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("3_game_landing/Account_Login_window/Input_UP") != null));
        GameHost.Do("send 3_game_landing/Account_Login_window Sign_button_BlakCall");
        Assert.NotNull(GameHost.Find("3_game_landing/Registration_module_window"));
        Assert.Null(GameHost.Find("3_game_landing/Account_Login_window"));
        GameHost.Do("type 3_game_landing/Registration_module_window/Input_UP_ZZ newbie1");
        GameHost.Do("type 3_game_landing/Registration_module_window/Input_Down_ZZ secret1");
        GameHost.Do("send 3_game_landing/Registration_module_window OK_GO_button_ZZ_Black_Call");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("3_game_landing/Account_Login_window") != null));
        Assert.True(Sent("user.addUser"));
        Assert.Null(GameHost.Find("3_game_landing/Registration_module_window"));
    }

    [Fact]
    public void A_short_account_name_is_refused_with_its_tip_without_asking_the_server()
    {
        Start();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("3_game_landing/Account_Login_window/Input_UP") != null));
        GameHost.Do("send 3_game_landing/Account_Login_window Sign_button_BlakCall");
        GameHost.Do("type 3_game_landing/Registration_module_window/Input_UP_ZZ abc");
        GameHost.Do("type 3_game_landing/Registration_module_window/Input_Down_ZZ secret1");
        GameHost.Do("send 3_game_landing/Registration_module_window OK_GO_button_ZZ_Black_Call");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("The account name needs at least 5 characters.")));
        Assert.False(Sent("user.addUser"));
        Assert.NotNull(GameHost.Find("3_game_landing/Registration_module_window"));
    }

    const string Partners = "MainUI/9_Fighting_partner/Function_Layer_01_Script";
    const string Squad0 = Partners + "/formation_windows_list/5000/head_portrait_List";

    /// <summary>The partner screen with the partners the login reply handed on.</summary>
    static void ToPartners()
    {
        ToMainScreen();
        GameHost.Do("send MainUI/1_Main_Ui button_blackCal_04");
        Assert.True(GameHost.RunUntil(() => GameHost.Print(Partners + "/partner_show_box_List").Contains("Sorceress")));
    }

    [Fact]
    public void Partners_list_details_team_use_release_and_buy()
    {
        ToPartners();
        Assert.Contains("Archer", GameHost.Print(Partners + "/partner_show_box_List/1000"));
        GameHost.Do("send " + Partners + "/formation_windows_list/5000 State_Switch_Button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("user.usePartnerTeam")));
        // An empty slot, then a partner of the list: it goes into that slot; picked again, it is taken out.
        GameHost.Do("send " + Squad0 + "/1000 this_button_BlackCall");
        GameHost.Do("send " + Partners + "/partner_show_box_List/1000 own_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("user.usePartner")));
        Assert.Contains("use_head_pic", GameHost.Print(Squad0 + "/1000"));
        GameHost.Do("send " + Squad0 + "/1000 this_button_BlackCall");
        GameHost.Do("send " + Squad0 + "/1000 uninstall_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("user.delPartner")));
        Assert.DoesNotContain("use_head_pic", GameHost.Print(Squad0 + "/1000"));
        // The locked one's details offer the unlock; buying it for good closes the offer.
        GameHost.Do("send " + Partners + "/partner_show_box_List/1001 own_button_BlackCall");
        string details = Partners + "/Partner_Details_socket/Partner_Details";
        Assert.Contains("法术型", GameHost.Print(details));
        // The attribute rows: HP 80 + 10 a level, at the role's level 0.
        Assert.Contains("Name  [UILabel \"气血\"]\n      value  [UILabel \"80\"]", GameHost.Print(details + "/Partner_Details_right_layer"));
        GameHost.Do("send " + details + "/Partner_Details_left_layer unlock_button_BlackCall");
        Assert.Contains("[UILabel \"1200\"]", GameHost.Print(Partners + "/Partner_Details_socket/partner_unlock/partner_unlock_unit_List/1002"));
        GameHost.Do("send " + Partners + "/Partner_Details_socket/partner_unlock/partner_unlock_unit_List/1002 this_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Partners + "/Partner_Details_socket/partner_unlock") == null));
        Assert.True(Sent("user.buyPartner"));
        // The magic tab (2) lists only the magic partner, now usable.
        GameHost.Do("send " + details + " exit_Button_BlickCall");
        GameHost.Do("send MainUI/9_Fighting_partner pagint_Button_BlackCall_02 2");
        string list = GameHost.Print(Partners + "/partner_show_box_List");
        Assert.Contains("[UILabel \"[66ff33]--[-]\"]", list);
        Assert.DoesNotContain("Archer", list);
    }

    [Fact]
    public void Picking_for_a_squad_marks_the_partners_already_in_it()
    {
        ToPartners();
        GameHost.Do("send " + Squad0 + "/1000 this_button_BlackCall");
        GameHost.Do("send " + Partners + "/partner_show_box_List/1000 own_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("user.usePartner")));
        // Picking for the next slot: the squad's own partner shows as playing, the other as a choice.
        GameHost.Do("send " + Squad0 + "/1001 this_button_BlackCall");
        Assert.Contains("Play_Pic", GameHost.Print(Partners + "/partner_show_box_List/1000"));
        Assert.Contains("alternative_pic", GameHost.Print(Partners + "/partner_show_box_List/1001"));
    }

    [Fact]
    public void Attribute_points_list_the_point_attributes_and_send_set_and_reset()
    {
        ToMainScreen();
        GameHost.Do("send MainUI/1_Main_Ui button_blackCal_03");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/8_Use_State_Layer") != null));
        GameHost.Do("send MainUI/8_Use_State_Layer paging_ButtonBlack 1");
        const string points = "MainUI/8_Use_State_Layer/Function_Layer_02";
        string layer = GameHost.Print(points);
        Assert.Contains("[UILabel \"体质 : 0\"]", layer);
        Assert.Contains("[UILabel \"敏捷\"]", GameHost.Print(points + "/button_coat_List/21"));
        GameHost.Do("send " + points + " Sure_to_add");
        Assert.True(GameHost.RunUntil(() => Sent("user.userPointSet")));
        GameHost.Do("send " + points + " Wash_the_point_button");
        Assert.True(GameHost.RunUntil(() => Sent("user.userPointReset")));
    }

    [Fact]
    public void Mail_lists_reads_takes_and_deletes()
    {
        ToMainScreen();
        GameHost.Do("send MainUI/1_Main_Ui button_blackCal_06");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("MainUI/11_mail").Contains("Season news")));
        // The first mail opens and is read (talk.read, over the socket); picking the other reads that one.
        Assert.True(GameHost.RunUntil(() => Sent("talk.read")));
        Assert.Contains("Here is a gift.", GameHost.Print("MainUI/11_mail/Left_layer_Sp/Rigth_layer"));
        GameHost.Do("send MainUI/11_mail/Left_layer_Sp/mail_show_objd_List/1001 this_Button_BlakcCall");
        Assert.Contains("The cup starts soon.", GameHost.Print("MainUI/11_mail/Left_layer_Sp/Rigth_layer"));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.FindAll(r => r == "talk.read").Count == 2));
        GameHost.Do("send MainUI/11_mail/Left_layer_Sp/mail_show_objd_List/1000 this_Button_BlakcCall");
        Assert.Contains("Welcome", GameHost.Print("MainUI/11_mail"));
        GameHost.Do("send MainUI/11_mail/Left_layer_Sp/Rigth_layer get_item_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("talk.getGoods")));
        GameHost.Do("send MainUI/11_mail/Left_layer_Sp/Rigth_layer Del_Mail_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("talk.delMail")));
    }

    [Fact]
    public void Backpack_shows_goods_taken_from_mail_and_uses_one()
    {
        ToMainScreen();
        GameHost.Do("send MainUI/1_Main_Ui button_blackCal_06");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("MainUI/11_mail").Contains("Welcome")));
        GameHost.Do("send MainUI/11_mail/Left_layer_Sp/Rigth_layer get_item_button_BlackCall");
        Assert.True(GameHost.RunUntil(() => Sent("talk.getGoods")));
        GameHost.Run(0.5);
        GameHost.Do("send MainUI/11_mail exit_Button_black");
        GameHost.Do("send MainUI/1_Main_Ui button_blackCal_02");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/7_Backpack/Icon_goods_List/1000/this_Button") != null));
        Assert.Contains("物品数量:1/100", GameHost.Print("MainUI/7_Backpack/Backpack_Max"));
        GameHost.Do("click MainUI/7_Backpack/Icon_goods_List/1000/this_Button");
        string info = GameHost.Print("MainUI/7_Backpack/left_item_information_windows_socket");
        Assert.Contains("Healing potion", info);
        GameHost.Do("click MainUI/7_Backpack/left_item_information_windows_socket/item_information_windows(Clone)/item_information_windows_button_list/1000/this_Button");
        Assert.True(GameHost.RunUntil(() => Sent("goods.goodsUse")));
        GameHost.Run(0.5);
        GameHost.Do("send MainUI/7_Backpack paging_ButtonBlack 0");
        Assert.Contains("[UILabel \"4\"]", GameHost.Print("MainUI/7_Backpack/Icon_goods_List/1000"));
    }

    [Fact]
    public void Chat_window_opens_its_channels_and_shows_a_sent_line()
    {
        ToMainScreen();
        GameHost.Do("send MainUI/1_Main_Ui button_blackCal_01");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/5_chat_window_component") != null));
        GameHost.Do("send MainUI/5_chat_window_component pop_up_Details_chat_windows_Laber");
        string chat = GameHost.Print("MainUI/5_chat_window_component/Details_chat_windows_Laber");
        Assert.Contains("世 界", chat);
        GameHost.Do("type MainUI/5_chat_window_component/Details_chat_windows_Laber/Input_Chat hello partners");
        GameHost.Do("send MainUI/5_chat_window_component/Details_chat_windows_Laber send_chat_button_BlackCall");
        Assert.Contains("hello partners", GameHost.Print("MainUI/5_chat_window_component/Details_chat_windows_Laber/chat_message_unit_cell_List"));
    }

    /// <summary>The guest start (BeginGame) to the main screen (MainScene), which asks for the match server.</summary>
    static void ToGuestMainScreen()
    {
        GameHost.ServerFile(Replies);
        WW.UtilConnection.waitCommandDic.Clear();
        GameVariable.fightData.FightID = 0;
        GameHost.Load("BeginGame");
        Assert.True(GameHost.RunUntil(() => Sent("role.roleLogin")));
        GameHost.Run(0.5);
        GameHost.Do("send MainUI loginUserByPlatType_No");
        Assert.True(GameHost.RunUntil(() => Sent("role.getRoleGo1") && GameHost.Find("12_tempStart/roleBasicDataGame") != null));
        // Over the socket; its reply names the match server (the trailing "?" dropped).
        Assert.True(GameHost.RunUntil(() => WW.GameInit.fightMatchServerUrl == "http://127.0.0.1:8080/armyMain/json"));
    }

    [Fact]
    public void Guest_main_screen_opens_the_tournament_tab()
    {
        ToGuestMainScreen();
        // The fifth tab (tournament) opens in place of the third (battle).
        GameHost.Do("send 12_tempStart OpenMainUI 5 3");
        Assert.True(GameHost.RunUntil(() => Sent("role.getCupInfo")));
        Assert.NotNull(GameHost.Find("12_tempStart/uiGobItem4/26_tournament(Clone)"));
        Assert.True(GameHost.RunUntil(() => GameVariable.RolerCup != null && GameVariable.RolerCup.Match_win == 2));
        Assert.Equal(120, GameVariable.RolerCup.Reward_gold);
    }

    [Fact]
    public void Guest_match_cancelled_stops_asking_for_the_result()
    {
        // The match server finds no rival; the player cancels the wait.
        ToGuestMainScreen();
        GameHost.Server(RepliesWith("fight.fightMacthResult", "{\"data\":{}}"));
        GameHost.Do("send 12_tempStart enterFight 1 1000 0");
        Assert.True(GameHost.RunUntil(() => Sent("fight.fightMacthResult")));
        GameHost.Do("send MainUI/31_waitFight cancel");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("MainUI/31_waitFight") == null));
        int asked = GameHost.Requests.FindAll(r => r == "fight.fightMacthResult").Count;
        GameHost.Run(3);
        Assert.Equal(asked, GameHost.Requests.FindAll(r => r == "fight.fightMacthResult").Count);
    }

    [Fact]
    public void Guest_start_finds_a_match_readies_and_plays_the_server_turns_to_the_result()
    {
        ToGuestMainScreen();
        GameHost.Do("send 12_tempStart enterFight 1 1000 0");
        Assert.True(GameHost.RunUntil(() => GameVariable.fightData.FightID == 7001));
        Assert.True(Sent("fight.fightMacth"));
        Assert.True(GameHost.Requests.FindAll(r => r == "fight.fightMacthResult").Count >= 2);
        // The match names the fight server; the client readies there and learns its side from the reply.
        Assert.True(GameHost.RunUntil(() => WW.UtilFight.fightStatus == WW.fightStatus.fightStatus_ready));
        Assert.True(Sent("fight.readyFight"));
        Assert.Equal("A", WW.UtilFight.roleOwn);
        // Then the loading screen brings in the battle map of the match's scene (info_scene 1: map_1).
        Assert.True(GameHost.RunUntil(() => GameHost.Find("FightPreLoad/bottomUi/Show_time") != null));
        // The fight server's object list and start put both castles and the rival's spearman on the map;
        // the hand holds the ready reply's cards with their level stats (info_card_att).
        Assert.True(GameHost.RunUntil(() => Sent("fight.startFight") && GameHost.Print("FightPreLoad").Contains("unit_101")));
        CardInfoSaver[] hand = WW.FightPreLoad.Instance.bottomUi.GetComponentsInChildren<CardInfoSaver>(true);
        Assert.Equal(40, Array.Find(hand, c => c.infoId == 101).infoCard.getAttData(1).Attack);
        // The first fight starts paused; once continued, each energy request's reply carries the next turn.
        GameHost.Do("send FightPreLoad continueFight");
        Assert.True(GameHost.RunUntil(() => WW.UtilFight.fightStatus == WW.fightStatus.fightStatus_end));
        Assert.Contains("[UILabel \"940\"]", GameHost.Print("FightPreLoad"));
        Assert.True(GameVariable.EndIsA && GameVariable.EndIsB);
        Assert.Equal(1, GameVariable.Roler.EndWinCont);
        // The results show the gold and score the end reply gave the player.
        Assert.True(GameHost.RunUntil(() => GameHost.Print("FightPreLoad/theEndIcon(Clone)").Contains("goldLabel  [UILabel \"50\"]")));
        Assert.Contains("scoreLabel  [UILabel \"20\"]", GameHost.Print("FightPreLoad/theEndIcon(Clone)"));
    }

}
