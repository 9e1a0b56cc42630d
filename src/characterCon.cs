/*
 * Switches a character panel between an equipment tab and an attribute tab, creates an equipment
 * detail panel on demand, and closes the panel. Start adds the listeners and then opens the first
 * tab. Both toggle handlers go through setToggleValue, which keeps the toggle states, which toggle
 * can be clicked, and the visible content in step. The detail panel is built from a prefab on its
 * first request, kept in itGame, and after that only shown or hidden.
 */
using UnityEngine;
using UnityEngine.UI;
public class characterCon : MonoBehaviour {

    public Toggle toggle_1;
    public Toggle toggle_2;
    public GameObject equipGame;
    public GameObject attributeGame;
    public Button closeButton;
    /// <summary>
    /// Null until the first isOpenEquipDetails(true); after that the same instance is reused.
    /// </summary>
    private GameObject itGame;
    public GameObject equipDetails;


    // Use this for initialization
    void Start () {
        if (toggle_1 != null) { toggle_1.onValueChanged.AddListener(toggleButtonInit_1); }
        if (toggle_2 != null) { toggle_2.onValueChanged.AddListener(toggleButtonInit_2); }
        if (closeButton != null) { closeButton.onClick.AddListener(closeButtonInit); }
        // Listeners are already attached, so if toggle_1 was off, setting isOn here raises
        // toggleButtonInit_1(true), which repeats this call and plays sound 2.
        setToggleValue(true, false);
    }

    private void toggleButtonInit_1(bool arg0)
    {
        // Only the switch to on is handled; the false event comes from the other tab's
        // setToggleValue call and is ignored.
        if (arg0)
        {
            setToggleValue(true, false);
            BriraTroHelper.instance.PlaySound(2);
        }
    }

    private void toggleButtonInit_2(bool arg0)
    {
        if (arg0)
        {
            setToggleValue(false, true);
            BriraTroHelper.instance.PlaySound(2);
        }
    }

    private void setToggleValue(bool boolOn_1, bool boolOn_2)
    {
        toggle_1.isOn = boolOn_1; toggle_2.isOn = boolOn_2;
        // The active tab's toggle is disabled so it cannot be clicked off and leave neither tab
        // selected; the inactive toggle stays clickable.
        toggle_1.enabled = !boolOn_1; toggle_2.enabled = !boolOn_2;
        equipGame.SetActive(boolOn_1); attributeGame.SetActive(boolOn_2);
    }


    /// <summary>
    /// true creates or reshows the detail panel; false hides it if it exists and does nothing
    /// otherwise.
    /// </summary>
    public void isOpenEquipDetails(bool isShow)
    {
        if (isShow)
        {
            if (itGame == null)
            {
                itGame = GameAuxiliary.getPrefab("Global/ui/equipUp/packDetails");
                itGame.name = "packDetails";
                RectTransform rt = equipDetails.GetComponent<RectTransform>();
                itGame.transform.SetParent(rt);
                itGame.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                itGame.gameObject.transform.localScale = new Vector3(1, 1, 1);
                itGame.SetActive(true);

                // Anchors from (0,0) to (1,1) with zero insets and a centred pivot stretch the
                // panel to fill equipDetails exactly.
                RectTransform rsTransform = itGame.GetComponent<RectTransform>();
                rsTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, 0);
                rsTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, 0, 0);
                rsTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, 0);
                rsTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, 0);
                rsTransform.anchorMin = new Vector2(0,0);
                rsTransform.anchorMax = new Vector2(1, 1);
                rsTransform.anchoredPosition3D = new Vector3(0,0,0);
                rsTransform.localScale = new Vector3(1, 1, 1);
                rsTransform.pivot = new Vector2(0.5f, 0.5f);
            }
            else
            {
                itGame.SetActive(true);
            }

        }
        else
        {
            if (itGame != null)
            {
                itGame.SetActive(false);
            }
        }

    }

    public void closeButtonInit()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // The first propertyParentCon in the scene, if there is one, is told setCharBack(false)
        // before this panel hides itself.
        propertyParentCon parent = MonoBehaviour.FindObjectOfType<propertyParentCon>();
        if (parent != null)
        {
            parent.setCharBack(false);
        }
        if (gameObject != null) { gameObject.SetActive(false); }
    }

}
