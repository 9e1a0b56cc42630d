/*
 * Detail view for one partner: init passes the partner and the owning init_9_Function_Layer_01 to
 * the left and right layers and fills both, and the exit button destroys the whole view.
 */
using UnityEngine;

public class init_9_Partner_Details : MonoBehaviour
{
    public RolePartner RolePartner_Data;
    public GameObject left_layer;
    public init_9_Partner_Details_left_layer Partner_Details_left_layer;
    public GameObject right_layer;
    public init_9_Partner_Details_right_layer Partner_Details_right_layer;
    public init_9_Function_Layer_01 basis_Objd;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void init(RolePartner data)
    {
        // A null partner leaves both layers as they were.
        if (data == null)
        {
            WW.Log.warn("");
            return;
        }
        RolePartner_Data = data;
        Partner_Details_left_layer.basis_Objd = basis_Objd;
        Partner_Details_right_layer.basis_Objd = basis_Objd;
        Partner_Details_left_layer.init(RolePartner_Data);
        Partner_Details_right_layer.init(RolePartner_Data);
    }

    public void exit_Button_BlickCall()
    {
        Destroy(gameObject);
    }
}
