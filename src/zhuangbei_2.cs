/*
 * Two buttons put a mesh on or take it off: button_1 calls setMesh and button_2 calls xieMesh on
 * the first zhungbei found in the scene, and nothing happens when none exists.
 */
using UnityEngine;
using UnityEngine.UI;
public class zhuangbei_2 : MonoBehaviour
{
    public Button button_1;
    public Button button_2;
    void Start()
    {
        button_1.onClick.AddListener(zhuangbei);
        button_2.onClick.AddListener(xieXia);
    }
    void Update()
    {

    }

    public void zhuangbei()
    {
        zhungbei zhubei = GameObject.FindObjectOfType<zhungbei>();
        if (zhubei != null)
        {
            zhubei.setMesh();
        }
    }

    public void xieXia()
    {
        zhungbei zhubei = GameObject.FindObjectOfType<zhungbei>();
        if (zhubei != null)
        {
            zhubei.xieMesh();
        }
    }
}
