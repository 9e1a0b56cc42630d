/*
 * Fills the left side of the partner detail view from one RolePartner: name, type text, level and
 * whether the partner can be used, with an unlock button shown when it cannot. The unlock button
 * hands the same partner back to the owning init_9_Function_Layer_01, which hides the details and
 * opens its unlock view.
 */
using UnityEngine;

public class init_9_Partner_Details_left_layer : MonoBehaviour
{
    public UILabel Partner_name;
    public UILabel Partner_type;
    public UISprite Partner_type_pic;
    public UILabel Partner_lv;
    public UILabel Partner_ues_Type;
    public GameObject Partner_ues_Type_objd;
    public GameObject model_socket;
    public GameObject unlock_button_socket;
    public GameObject unlock_button_cache;
    public RolePartner RolePartner_Data;
    public init_9_Function_Layer_01 basis_Objd;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void init(RolePartner data)
    {
        if (data == null)
        {
            WW.Log.warn("伙伴数据是无效的... 初始化失败!!!!");
            return;
        }
        RolePartner_Data = data;
        set_Partner_name();
        set_Partner_type();
        set_Partner_type_pic();
        set_Partner_lv();
        set_Partner_ues_Type();
    }

    public void set_Partner_name()
    {
        Partner_name.text = RolePartner_Data.Itinfo_partner.Name;
    }

    public void set_Partner_type()
    {
        Partner_type.text = RolePartner_Data.achieve_type_str((int)RolePartner_Data.Itinfo_partner.Type);
    }

    public void set_Partner_type_pic()
    {
    }

    public void set_Partner_lv()
    {
        Partner_lv.text = "Lv " + GameVariable.Roler.Data.Level.ToString();
    }

    /// <summary>
    /// UsableInt 1 shows the usage label and hides the unlock button; ForeverInt 1 then fills the
    /// label from the Fighting_partner_01 text key, otherwise a green "--" is shown. Any other
    /// UsableInt hides the label and shows the unlock button.
    /// </summary>
    public void set_Partner_ues_Type()
    {
        if (RolePartner_Data.UsableInt == 1)
        {
            NGUITools.SetActive(Partner_ues_Type_objd, true);
            if (unlock_button_cache != null)
            {
                NGUITools.SetActive(unlock_button_cache, false);
            }
            if (RolePartner_Data.ForeverInt == 1)
            {
                WW.UtilLabel.getUILabelByUIText(Partner_ues_Type, "Fighting_partner_01");
                return;
            }
            Partner_ues_Type.text = WW.Util_string_color.getColorsLabelString(WW.Color_TYPE.Green) + "--[-]";
            return;
        }
        NGUITools.SetActive(Partner_ues_Type_objd, false);
        NGUITools.SetActive(unlock_button_cache, true);
    }

    public void unlock_button_BlackCall()
    {
        WW.Log.warn("解锁按钮的回调事件");
        basis_Objd.open_partner_unlock(RolePartner_Data);
    }
}
