/*
 * Shows lightGame when setLight gets true and hides it when it gets false.
 */
using UnityEngine;

public class lightCon : MonoBehaviour
{
    public GameObject lightGame;

    public void setLight(bool isClose)
    {
        NGUITools.SetActive(lightGame, isClose);
    }
}
