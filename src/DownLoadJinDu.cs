/*
 * Shows progress on a panel reached through the static instance: OnUpdate takes a 0–1 fraction
 * plus done and total byte counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownLoadJinDu : MonoBehaviour {

    public Text jinduShuZi;
    public Text jinduShuZiJindu;
    public Image fillcount;
    public static DownLoadJinDu instance;
    void Awake()
    {
        instance = this;
    }
    public void SetTrue(bool s)
    {
        transform.GetChild(0).gameObject.SetActive(s);
    }
	void Start () {

	}
    public void OnUpdate(float a,float b,float c)
    {
        fillcount.fillAmount = a;
        jinduShuZi.text = (a * 100).ToString("f2")+"%";
        // b and c are byte counts divided by 1048576, so 3145728 bytes shows as 3.00M.
        jinduShuZiJindu.text = "下载进度" + (b * 1.0f / (1024 * 1024)).ToString("f2")+"M/" + (c * 1.0f / (1024 * 1024)).ToString("f2")+"M";
    }
}
