/*
 * Builds the role and pet head frames and pushes their starting values. Awake calls init, which
 * loads the Prefab/Head/HeadKuang resource twice and parents one copy under roleGob and one under
 * petGob, so both anchors must be assigned before the object wakes. Start then calls setInitData,
 * which passes 100 for every current and maximum value to setRoleData and setPetData. Both of
 * those methods have empty bodies.
 */
using UnityEngine;

public class HeadMain : MonoBehaviour
{
    public GameObject roleGob;
    public GameObject petGob;

    bool isInit;


    GameObject itRole;
    GameObject itPet;


    // Use this for initialization
    void Awake()
    {
        init();
    }

    void Start()
    {
        setInitData();
    }

    public void setInitData() {
        //角色数据
        setRoleData(100, 100, 100, 100);
        //宠物数据
        setPetData(100, 100, 100, 100);
    }


    // ----------------------------------------------------------
    /// <summary>
    /// 角色头像值
    /// </summary>
    // ----------------------------------------------------------
    public void setRoleData(int xueCurrent, int xueMax, int lanCurrent, int lanMax)
    {

    }

    // ----------------------------------------------------------
    /// <summary>
    /// 宠物头像值
    /// </summary>
    // ----------------------------------------------------------
    public void setPetData(int xueCurrent, int xueMax, int lanCurrent, int lanMax)
    {


    }

    void init()
    {
        // isInit stops the frames from being created a second time if init is reached again.
        if (isInit == false)
        {
            isInit = true;
            if (itRole == null) {
                itRole = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Head/HeadKuang")) as UnityEngine.GameObject;
                // Setting parent keeps the world transform, so scale and local position are reset
                // afterwards to place the frame exactly on its anchor.
                itRole.gameObject.transform.parent = roleGob.transform;
                itRole.gameObject.transform.localScale = new Vector3(1, 1, 1);
                itRole.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
            if (itPet == null) {
                itPet = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Head/HeadKuang")) as UnityEngine.GameObject;
                itPet.gameObject.transform.parent = petGob.transform;
                itPet.gameObject.transform.localScale = new Vector3(1, 1, 1);
                itPet.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
        }
    }
}
