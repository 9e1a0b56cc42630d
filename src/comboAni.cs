/*
 * Shows a one- or two-digit combo count by toggling two digit slots. Each slot's texture is the
 * resource "material/com_" plus that digit character.
 */
using UnityEngine;

public class comboAni : MonoBehaviour {

    public GameObject conboNum_1, conboNum_2;   //1个combo和2个combo的挂载点
    public GameObject conboNumImage_1;          //1个的图片
    public GameObject conboNumImage_2;          //2个的图片
    public void init(string couboCount) {
        // "7" shows slot 1 only with com_7; "12" shows com_1 and com_2. Any other length changes
        // nothing.
        if (couboCount.Length == 1) {
            conboNum_1.SetActive(true);
            conboNum_2.SetActive(false);

            // Renderer.material gives this renderer its own material instance, so other objects
            // keep their texture.
            conboNumImage_1.GetComponent<Renderer>().material.mainTexture = Resources.Load ("material/com_" + couboCount [0]) as Texture2D;
        } else if (couboCount.Length == 2) {
            conboNum_1.SetActive(true);
            conboNum_2.SetActive(true);
            conboNumImage_1.GetComponent<Renderer>().material.mainTexture = Resources.Load ("material/com_" + couboCount [0]) as Texture2D;
            conboNumImage_2.GetComponent<Renderer>().material.mainTexture = Resources.Load ("material/com_" + couboCount [1]) as Texture2D;
        }
    }
}
