/*
 * Formats one log entry through BriraTroHelper.getguildLog and shows its first two strings as time
 * and content.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class singleLog : MonoBehaviour
{
    public Text timeText;

    public Text conText;
    string[] strs;
    public void Init(string [] _strs)
    {

        strs=BriraTroHelper.getguildLog(_strs);
        timeText.text = strs[0];
        conText.text = strs[1];
    }
}
