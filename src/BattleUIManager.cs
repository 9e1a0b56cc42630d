/*
 * Creates a health-bar UI object for each tagged unit, puts it under the scene object named
 * "BloodBarGroup", and links bar and unit both ways: the bar's updater script gets the unit as
 * owner, and the unit's UnitStats keeps the bar. init covers "EnemyUnit" objects by cloning the
 * bloodBar prefab, and initPlayer covers "PlayerUnit" objects through GameAuxiliary.getPlayerfab.
 * Units tagged after these calls get no bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleUIManager : MonoBehaviour
{
    public GameObject bloodBar;
    private GameObject[] playerUnits;
    private GameObject[] enemyUnits;

    public float bloodXOffeset  = 0;
    public float bloodYOffeset = 0;
    public float bloodZOffeset = 0;
    public float bloodXOffeset_2 = 0;
    public float bloodYOffeset_2 = 0;
    public float bloodZOffeset_2 = 0;
    public void init()
    {
        //1.获取敌人身上的血条
        enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
        foreach (GameObject enemyUnit in enemyUnits)
        {
            // The 1.4 scale is set before parenting, and SetParent with false keeps it as the
            // local scale under BloodBarGroup.
            GameObject obj = Instantiate(bloodBar);
            //2.设置每个血条的缩放尺寸
            obj.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
            //3.给每个单位的血条设置父物体
            obj.transform.SetParent(GameObject.Find("BloodBarGroup").transform,false);
            //4.挂载脚本这个敌方单位游戏物体给血条脚本
            obj.GetComponent<BloodUpdate>().owner = enemyUnit;
            //5.将血条的游戏物体交给敌方单位游戏物体保管
            enemyUnit.GetComponent<UnitStats>().blood = obj;
        }

    }

    public void initPlayer()
    {
        playerUnits = GameObject.FindGameObjectsWithTag("PlayerUnit");
        foreach (GameObject player in playerUnits)
        {
            GameObject obj = GameAuxiliary.getPlayerfab("ui/BloodBarPlayer");
            obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            // Passing false keeps the 0.8 local scale as set instead of recomputing it to hold the
            // world size.
            obj.transform.SetParent(GameObject.Find("BloodBarGroup").transform, false);
            obj.GetComponent<BloodUpdatePlayer>().owner = player;
            player.GetComponent<UnitStats>().blood = obj;

          
        }

    }
    /// <summary>
    /// 回标题场景
    /// </summary>
    public void GoToScene(string name)
    {
        // Scene name must be one included in the build.
        UnityEngine.SceneManagement.SceneManager.LoadScene(name);
    }


}
