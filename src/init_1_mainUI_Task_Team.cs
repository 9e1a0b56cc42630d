/*
 * Team panel part: init has an empty body, teamRoler shows a tip for a null target and otherwise
 * looks up Headbase on it, and initPB hides every pooled row and the button.
 */
using System.Collections;
using UnityEngine;
using WW;


public class init_1_mainUI_Task_Team : MonoBehaviour {
    ArrayList pbList = new ArrayList();
    public GameObject listParent;
    public GameObject button;
    public void init() {
    }


    //单个任务情况
    void teamRoler(object target) {
        if (target == null) {
            UtilTips.showSysTips("aa");
            return;
        }
        GameObject go = (GameObject)target;
        if (go != null) {
            go.GetComponent<Headbase>();
        }
    }

    void initPB() {
        foreach (GameObject item in pbList) {
            NGUITools.SetActive(item.gameObject, false);
        }
        NGUITools.SetActive(button, false);
    }
}
