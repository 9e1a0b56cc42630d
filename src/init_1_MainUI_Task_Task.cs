/*
 * Builds the task list from GameVariable.Roler.Ex.RolerTask.TaskLists. init first hides every
 * pooled row, the no-task marker and the scroll view. With no RolerTask everything stays hidden,
 * and with an empty list only taskNo is shown. Otherwise one TaskTeamListPart row per task is
 * reused or created, named 1000 plus its index, given its task and wired to taskGO, and then the
 * grid is repositioned.
 */
using System;
using System.Collections;
using UnityEngine;
using WW;

public class init_1_MainUI_Task_Task : MonoBehaviour {
    ArrayList pbList = new ArrayList();
    public UIScrollView scrollView;
    public GameObject listParent;
    public GameObject taskNo;


    public void init() {
        initPB();
        
        if (GameVariable.Roler.Ex.RolerTask!=null) {
            if (GameVariable.Roler.Ex.RolerTask.TaskLists.Count == 0) {
                NGUITools.SetActive(taskNo, true);
                NGUITools.SetActive(scrollView.gameObject, false);
                return;
            }

            NGUITools.SetActive(scrollView.gameObject, true);
            NGUITools.SetActive(taskNo, false);
            int i = 0;
            foreach (RolerTaskSingle item in GameVariable.Roler.Ex.RolerTask.TaskLists.Values) {

                GameObject prefab = null;
                // Rows are pooled across init calls; only rows past the pool's end are
                // instantiated, and reused ones are reactivated because initPB hid them.
                if (i >= pbList.Count) {
                    prefab = GameAuxiliary.getPrefab("UISceneParts/1_MainUI/TaskTeamListPart",listParent);
                    pbList.Add(prefab);
                } else {
                    prefab = pbList[i] as GameObject;
                    NGUITools.SetActive(prefab, true);
                }
                prefab.name = (1000+i)+"";
                i++;
                prefab.GetComponent<init_1_MainUI_Task_TaskSingle>().init(item);

                UIButton but = prefab.GetComponent<UIButton>();
                // taskGO is found by name, and its first parameter is set to the row itself, so
                // the handler receives the clicked row's GameObject.
                EventDelegate wjj = new EventDelegate(this, "taskGO");
                EventDelegate.Parameter prefabParam = new EventDelegate.Parameter(prefab);
                wjj.parameters[0] = prefabParam;
                but.onClick.Add(wjj);

            }


            listParent.GetComponent<UIGrid>().repositionNow = true;
            UtilTools.addComponentScrollView( listParent );

        }
    }

    void initPB() {
        foreach (GameObject item in pbList) {
            NGUITools.SetActive(item.gameObject, false);
        }
        NGUITools.SetActive(taskNo, false);
        NGUITools.SetActive(scrollView.gameObject, false);
    }


    //单个任务情况
    void taskGO(object target) {
        // A null target shows a tip and returns; otherwise the row's task id is logged.
        if (target == null) {
            UtilTips.showSysTips("aa");
            return;
        }
        GameObject go = (GameObject)target;
        if (go != null) {
            UtilTips.showSysTips("systemNoOpen");
            init_1_MainUI_Task_TaskSingle single = go.GetComponent<init_1_MainUI_Task_TaskSingle>();
            Log.warn("itinit_1_MainUI_Task_TaskSingle.itRolerTaskSingle.TaskInfoId " + single.itRolerTaskSingle.TaskInfoId);
        }
        
    }



}
