/*
 * Shows a seven-line info dialog whose labels come from language ids 100901 to 100907. Close and
 * Back both hide the dialog and its parent. Join hides them the same way and then asks
 * BriraTroHelper to teleport with arguments 3 and 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemPaoDian : MonoBehaviour
{
    public Button closeBut;
    public Button JoinBtn;
    public Button BackBtn;
    public Text tileText_1;
    public Text tileText_2;
    public Text tileText_3;
    public Text tileText_4;
    public Text tileText_5;
    public Text tileText_6;
    public Text tileText_7;

    // Start is called before the first frame update
    void Start()
    {
        closeBut.onClick.AddListener(CloseBUT);
        JoinBtn.onClick.AddListener(JoinBUT);
        BackBtn.onClick.AddListener(CloseBUT);

        // Labels are filled once in Start, so they do not change while the dialog stays alive.
        tileText_1.text = BriraTroHelper.instance.getLanegerById(100901);
        tileText_2.text = BriraTroHelper.instance.getLanegerById(100902);
        tileText_3.text = BriraTroHelper.instance.getLanegerById(100903);
        tileText_4.text = BriraTroHelper.instance.getLanegerById(100904);
        tileText_5.text = BriraTroHelper.instance.getLanegerById(100905);
        tileText_6.text = BriraTroHelper.instance.getLanegerById(100906);
        tileText_7.text = BriraTroHelper.instance.getLanegerById(100907);
    }

    public void CloseBUT()
    {
        gameObject.SetActive(false);
        // The parent is hidden too, so the backdrop container closes together with the dialog.
        transform.parent.gameObject.SetActive(false);
    }

    public void JoinBUT()
    {
        gameObject.SetActive(false);
        transform.parent.gameObject.SetActive(false);
        // Hiding happens before the teleport request, so the dialog is already closed during the
        // map change.
        BriraTroHelper.instance.teleporMap(3, 0);
    }
}
