using UnityEngine;
using UnityEngine.UI;

public class goldRechargeItemCon : MonoBehaviour
{
    public Button buyButton;
    // Start is called before the first frame update
    void Start()
    {
        // Null check lets this component sit on prefabs whose buy button is not assigned.
        if (buyButton != null)
        {
            buyButton.onClick.AddListener(butButtonInit);
        }
    }
   public void butButtonInit()
    {
        WW.Log.log("点击充值元宝");
    }
}
