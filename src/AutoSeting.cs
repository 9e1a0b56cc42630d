/*
 * Switches a settings window between two panels, chiyaoObj and shiquObj, each chosen by its own
 * button, and hides the window on close. Start wires the three buttons once and calls Init, which
 * selects the chiyaoObj side. Each switch handler restyles both buttons and toggles both panels,
 * so exactly one panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using WW;

public class AutoSeting : MonoSingleton<AutoSeting>
{
    public Button chiYaoBut;
    public Button shiQuBut;
    public GameObject chiyaoObj;
    public GameObject shiquObj;
    public Button closeBut;
    public void Start()
    {
        chiYaoBut.onClick.AddListener(ChiYaoBUT);
        shiQuBut.onClick.AddListener(ShiQUBUT);
        closeBut.onClick.AddListener(closeBUT);
        Init();
    }
    public void Init()
    {
        ChiYaoBUT();
    }
    public void closeBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        // Start does not run again when the window is reactivated, so the window reopens on the
        // last selected panel.
        this.gameObject.SetActive(false);
    }
    public void ChiYaoBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        UtilTools.BUTChoose(chiYaoBut, "ffdeb9");
        UtilTools.BUTWeiChoose(shiQuBut, "46a8bc");
        chiyaoObj.SetActive(true);
        shiquObj.SetActive(false);
    }

    public void ShiQUBUT()
    {
        BriraTroHelper.instance.PlaySound(1);
        UtilTools.BUTWeiChoose(chiYaoBut, "ffdeb9");
        UtilTools.BUTChoose(shiQuBut, "46a8bc");
        // The pickup tab hides the potion panel and shows shiquObj.
        chiyaoObj.SetActive(false);
        shiquObj.SetActive(true);
    }

}
