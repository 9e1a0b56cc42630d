// Types of the COC client that no file defined: members as their callers use them, in plain order
// (none of them is read from data or sent to the server).

/// <summary>Buttons shown by init_Prompt_Box: none, one centred, or yes/no.</summary>
public enum Prompt_Box_Button_Type
{
    No_setting = 0,
    One_button,
    Two_button,
}

/// <summary>Mode of a partner head in the formation window (init_9_partner_function_coat / init_partner_show_box).</summary>
public enum partner_function_coat_worke_state
{
    Browse_Mode = 0,
    Add_a_model,
    Uninstall_Mode,
    Exchange,
    Alternative,
    Play_Pic,
}

/// <summary>The two special area buttons at the head of the server list (init_4_Server_selection).</summary>
public enum Sever_Area_Button_Worke_State
{
    Have_Role = 0,
    recommended,
}

/// <summary>Tabs of the chat's special-input window, in the order it builds them.</summary>
public enum State_keep_button_worke_state
{
    task_button_blackCall = 0,
    convenient_language,
    input_record,
    item,
    transformation_card,
    summoning,
    appellation,
    task,
}

/// <summary>Moves of the chat details window (init_Details_chat_windows_Laber.Animation_machine).</summary>
public enum Details_chat_windows_Laber_Animation_machine_type
{
    pop_up = 0,
    recycling,
    up_move,
    down_move,
    high_recovery,
}

/// <summary>Currency shown by init_Money_Show_Suite.</summary>
public enum Money_typ
{
    No_Setting = 0,
    diamond,
    Gold,
    silver,
}

/// <summary>What the partner function layer is doing with the lineup (init_9_Function_Layer_01.Working_State).</summary>
public enum Lineup_Change_State
{
}

/// <summary>A clipboard UniClipboard reads and writes through.</summary>
public interface IBoard
{
    void SetText(string str);
    string GetText();
}

/// <summary>Render layers the prompt box is put on; the tips layer is 30 (AddUITips puts its tips there).</summary>
public enum GAMELAYERTYPE
{
    FIFTH_LAYER = 30,
}
