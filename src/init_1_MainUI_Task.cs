/*
 * Controls the task/team panel. Start marks the task tab as open and asks the team and task child
 * components to rebuild. goTabName remembers the last tab opened, and choosing that same tab again
 * shows the systemNoOpen tip. createTeam shows that tip, then sends team.teamCreate with typeId 0
 * and reloads the team view when the reply succeeds. teamTaskData replaces the role's task list
 * with two entries, ids 1 and 2, both given the values parsed from 4#2#0.
 */
using System;
using UnityEngine;
using WW;

public class init_1_MainUI_Task : MonoBehaviour {
    public GameObject taskParent;
    public GameObject teamParent;
    public UIButton tab1;
    public UIButton tab2;

    /// <summary>
    /// Starts empty, so the openTask call in Start records Tab 1 without showing a tip.
    /// </summary>
    string goTabName = "";
    // Use this for initialization
    void Start () {
        openTask();
        reInitTeam();
        reInitTask();
    }

    void tempInitTeamData() {
    }

    void teamTaskData() {
        //假数据 
        GameVariable.Roler.Ex.RolerTask.TaskLists.Clear();
        RolerTaskSingle single = new RolerTaskSingle();
        single.TaskInfoId = 1;
        single.Complete = UtilTools.splitTypeValue<int>("4#2#0",'|','#');
        GameVariable.Roler.Ex.RolerTask.addTaskLists(single);

        single = new RolerTaskSingle();
        single.TaskInfoId = 2;
        single.Complete = UtilTools.splitTypeValue<int>("4#2#0", '|', '#');
        GameVariable.Roler.Ex.RolerTask.addTaskLists(single);

    }


    
     void Update () {
     
    }

    public void reInitTeam() {
        teamParent.GetComponent<init_1_mainUI_Task_Team>().init();
    }

    public void reInitTask() {
        taskParent.GetComponent<init_1_MainUI_Task_Task>().init();
    }

    public void createTeam() {

        UtilTips.showSysTips("systemNoOpen");

        JsonCommand command = new JsonCommand("team.teamCreate");
        command.appendParam("typeId", 0);
        GameAuxiliary.sendDataWait(command, createTeamCall);
    }

    /// <summary>
    /// The returned flag passes the reply's success back to sendDataWait.
    /// </summary>
    public bool createTeamCall(ReceiveData data) {
        if (data.isSuccess()) {
            reInitTeam();
        }

        return data.isSuccess();
    }

    public void findTeam() {
        UtilTips.showSysTips("systemNoOpen");
    }


    public void openTeam() {
        if (goTabName.Equals("Tab 2")) {
            UtilTips.showSysTips("systemNoOpen");
        }
        goTabName = "Tab 2";
    }

    public void openTask() {

        if (goTabName.Equals("Tab 1")) {
            UtilTips.showSysTips("systemNoOpen");
        }
        goTabName = "Tab 1";
    }
    

}
