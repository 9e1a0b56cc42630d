/*
 * Holds the task a list row shows, in itRolerTaskSingle for taskGO to read, and looks up its
 * info_task row by TaskInfoId.
 */
using UnityEngine;
using WW;

public class init_1_MainUI_Task_TaskSingle : MonoBehaviour {
    public UILabel titleLabel;
    public UILabel contentLabel;
    public RolerTaskSingle itRolerTaskSingle;

    public void init( RolerTaskSingle itRolerTaskSingle) {
        this.itRolerTaskSingle = itRolerTaskSingle;
        
        GameData.getInstance.getTableByID<info_task>(TABLE_NAME.info_task, itRolerTaskSingle.TaskInfoId);


    }
}
