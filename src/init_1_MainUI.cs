/*
 * Builds the main screen from four prefabs (head, map info, task/team and bottom button list),
 * each instantiated under its inspector-assigned parent during Awake; isInit makes init
 * idempotent, so a second call creates no duplicates.
 */
using UnityEngine;
using WW;


public class init_1_MainUI : MonoBehaviour {
    public GameObject headMianParent;
    public GameObject mapParent;
    public GameObject taskParent;
    public GameObject buttonParent;
    GameObject GobHeadMain;
    GameObject GobMap;
    GameObject GobTask;
    GameObject GobButton;
    bool isInit = false;
    void Awake() {

        init();
    }

    void init() {

        if (!isInit) {
            isInit = true;
            GobHeadMain = GameAuxiliary.getPrefab("Head/HeadMain", headMianParent);
            GobMap = GameAuxiliary.getPrefab("UISceneParts/1_MainUI/MapInfo", mapParent);
            GobTask = GameAuxiliary.getPrefab("UISceneParts/1_MainUI/TaskTeam", taskParent);
            GobButton = GameAuxiliary.getPrefab("UISceneParts/1_MainUI/BottomButtonList", buttonParent);
        }
    }
}
