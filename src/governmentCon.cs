/*
 * Shows the nobility ranking panel with the player's current prestige and a fixed number of rank
 * rows. Start wires the close button and, unless textBool is set, sends team.getGovernment and
 * builds the rows only after a successful reply. On its first call, createGoverment creates
 * maxItem rows from a prefab and reuses them afterwards. It then fills each governmentItemCon from
 * the entry at the same index in CQGameVariable.governmentDataList, or with an empty entry for
 * that rank when the slot is null.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class governmentCon : MonoBehaviour
{
    public Button closeButton;

    public GameObject govenmentPatent;

    public Text atPresentNum;

    public List<GameObject> govermentGameList;
    /// <summary>
    /// Nothing shown sets textBool, so it stays false and Start takes the server request path.
    /// </summary>
    private bool textBool;

    void Start()
    {
        this.closeButton.onClick.AddListener(closeInit);
        if (!textBool)
        {
            sendGover();
        }else
        {
            createGoverment();
        }
    }


    public void createGoverment()
	{

	// The current prestige comes from local currency data, not from the reply.
	atPresentNum.text = UtilJsonData.getCqCurrency(cqCurrency.prestige).ToString();
        atPresentNum.color = GameColor.getColor(colorType.Purple);
		// Rows are created only while the list is empty, so later calls refill the same rows
		// instead of adding more.
		if (govermentGameList.Count == 0)
		{
			for (int i = 0; i < maxItem; i++)
			{
				GameObject tempmember = GameAuxiliary.getPrefab("Global/ui/government/titleTextListItem");
				tempmember.name = "titleTextListItem";
				tempmember.transform.localScale = new Vector3(1, 1, 1);
				tempmember.transform.SetParent(govenmentPatent.GetComponent<RectTransform>());
				govermentGameList.Add(tempmember);
				tempmember.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
			}
		}

		for (int j = 0; j < govermentGameList.Count; j++)
		{
			governmentItemCon memberItem = govermentGameList[j].GetComponent<governmentItemCon>();
			if (memberItem != null)
			{
				// governmentDataList is indexed directly by row index, so it needs at least as
				// many entries as there are rows.
				if (CQGameVariable.governmentDataList[j] != null)
				{
					governmentData itData = CQGameVariable.governmentDataList[j];
					memberItem.init(itData, itData.Rank, itData.Name, itData.PrestigeValue, 0);
				}else
                {
                    // An empty slot is shown as rank j + 1. For example, index 4 becomes rank 5,
                    // which governmentItemCon renders with the auto-title hint.
                    memberItem.init(null, j + 1, "", 0, 0);
                }
			}
		}
	}

    public void closeInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void sendGover()
    {

        JsonCommand command = new JsonCommand("team.getGovernment");
        GameAuxiliary.sendDataWait(command, sendGoverBreak);
    }

    public bool sendGoverBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            createGoverment();
        }
        return data.isSuccess();
    }
    /// <summary>
    /// Sets the row count only for the first build, when govermentGameList is empty.
    /// </summary>
    int maxItem = 5;
}
