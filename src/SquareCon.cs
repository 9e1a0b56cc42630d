/*
 * Row widget whose SetValue copies three strings, in order, into its three Text fields.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using WW;

public class SquareCon : MonoBehaviour {
    public Image bg;
    public Text des_1;
    public Text des_2;
    public Text des_3;
    
    public void SetValue(string dess_1, string dess_2, string dess_3, string imgbg = "")
    {
        des_1.text = dess_1;
        des_2.text = dess_2;
        des_3.text = dess_3;
    }
}
