/*
 * Switches between two tabs, index 0 the team view and index 1 the nearby view, each a toggle
 * paired with a page in pagingParent; both lists need at least two entries.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class nearbyTeamCon : MonoBehaviour
{
    public List<Toggle> nearbyTeamToggleList;
    public List<GameObject> pagingParent;
    public GameObject otherPersonOperation;

    private void Awake()
    {
        nearbyTeamToggleList[0].onValueChanged.AddListener(teamView);
        nearbyTeamToggleList[1].onValueChanged.AddListener(nearby);
    }
    private void OnEnable()
    {
        setOtherPersonn(false);
        setGameIsShow(true, false);
    }
    public void teamView(bool arg0)
    {
        if (arg0)
        {
            setGameIsShow(true, false);
        }
    }
    public void nearby(bool arg0)
    {
        if (arg0)
        {
            setGameIsShow(false, true);
        }
    }
    /// <summary>
    /// The selected toggle is disabled so it can't be clicked off. Setting isOn fires
    /// onValueChanged only when the value changes, and both handlers act only on true, so these
    /// calls don't loop.
    /// </summary>
    public void setGameIsShow(bool isShow_1,bool isShow_2)
    {
        nearbyTeamToggleList[0].isOn = isShow_1;
        nearbyTeamToggleList[1].isOn = isShow_2;
        nearbyTeamToggleList[0].enabled = !isShow_1;
        nearbyTeamToggleList[1].enabled = !isShow_2;
        pagingParent[0].SetActive(isShow_1);
        pagingParent[1].SetActive(isShow_2);
    }

    public void setOtherPersonn(bool isShow)
    {
        otherPersonOperation.SetActive(isShow);
    }
}
