/*
 * Wires the two buttons of a shop prompt. The first closes the prompt through chongzhifulicon and
 * then opens the shop view through mainInterface. The second only hides this object.
 */
using Fm;
using Page;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class ShopTipCon : MonoBehaviour
{
    public Button btn_1;
    public Button btn_2;

    private void Start()
    {
        btn_1.onClick.AddListener(OpenShopView);
        btn_2.onClick.AddListener(closeButtonOnClick);
    }

    private void OpenShopView()
    {
        chongzhifulicon.Instance.CloseShopTipObj();
        chongzhifulicon.Instance.OnCloseClick();

        mainInterface.Instance.OpenShopView();
    }

    private void closeButtonOnClick()
    {
        this.gameObject.SetActive(false);
    }
}
