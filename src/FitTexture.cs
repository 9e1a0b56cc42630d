/*
 * Sizes the attached UITexture once at startup so that it fills the screen, measured against a
 * 1136x640 reference layout.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class FitTexture : MonoBehaviour {
    public UIRoot root;

    void Start() {
        UITexture tex = GetComponent<UITexture>();
        float width_rate = Screen.width / 1136f;
        float height_rate = Screen.height / 640f;
        // Dividing by the smaller ratio keeps both sides at least reference size: a 1136x768
        // screen gives rate 1 and a 1136x768 texture.
        float resize_rate = (width_rate < height_rate ? width_rate : height_rate);
        tex.width = (int)(Screen.width / resize_rate);
        tex.height = (int)(Screen.height / resize_rate);
    }
}
