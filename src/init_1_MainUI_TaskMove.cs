/*
 * Slides the task window in or out in two chained steps. show1 moves newButtonGob from x=130 to
 * 175 in 0.4 s, and when that ends show2 moves windowsGob from x=250 to 0 in 0.2 s; hide1 and
 * hide2 play the same moves backwards. Every cached BoxCollider is disabled at the start and
 * re-enabled only when the second step ends, so no click can start another sequence midway.
 */
using UnityEngine;
using WW;

public class init_1_MainUI_TaskMove : MonoBehaviour {
    public GameObject buttonGob;
    public GameObject taskGob;
    public GameObject taskButtonGob;
    public GameObject windowsGob;
    public GameObject newButtonGob;
    public UISprite itButtonPic;

    bool isShow = true;
    float time1 = 0.4f;
    float time2 = 0.2f;

    /// <summary>
    /// Filled once, on the first goBox call, with the BoxColliders FindObjectsOfType returns at
    /// that moment; colliders created later are not in it, and destroyed ones compare equal to null
    /// and are skipped.
    /// </summary>
    BoxCollider[] allBoxCollider;

    public void show1() {
        Log.log(isShow);
        goBox(false);
        TweenPosition tp = newButtonGob.GetComponent<TweenPosition>();
        if (tp != null) {
            GameObject.Destroy(tp);
        }
        tp = newButtonGob.AddComponent<TweenPosition>();
        // Only x is animated; y is kept from the current position.
        tp.from = new Vector3(130f, newButtonGob.transform.localPosition.y, 0f);
        tp.to = new Vector3(175f, newButtonGob.transform.localPosition.y, 0f);
        tp.duration = time1;
        // onFinished chains the next step, so show2 runs only after this tween ends.
        EventDelegate.Add(tp.onFinished,show2);
    }
    void show2() {
        TweenPosition tp = windowsGob.GetComponent<TweenPosition>();
        if (tp != null) {
            GameObject.Destroy(tp);
        }
        tp = windowsGob.AddComponent<TweenPosition>();
        tp.from = new Vector3(250, windowsGob.transform.localPosition.y, 0f);
        tp.to = new Vector3(0f, windowsGob.transform.localPosition.y, 0f);
        tp.duration = time2;
        EventDelegate.Add(tp.onFinished, goBoxTrue);
    }

    public void hide1() {
        goBox(false);
        TweenPosition tp = windowsGob.GetComponent<TweenPosition>();
        if (tp != null) {
            GameObject.Destroy(tp);
        }
        tp = windowsGob.AddComponent<TweenPosition>();
        tp.from = new Vector3(0f, windowsGob.transform.localPosition.y, 0f);
        tp.to = new Vector3(250f, windowsGob.transform.localPosition.y, 0f);
        tp.duration = time2;
        EventDelegate.Add(tp.onFinished, hide2);
    }
    void hide2() {
        TweenPosition tp = newButtonGob.GetComponent<TweenPosition>();
        if (tp != null) {
            GameObject.Destroy(tp);
        }
        tp = newButtonGob.AddComponent<TweenPosition>();
        tp.from = new Vector3(175f, newButtonGob.transform.localPosition.y, 0f);
        tp.to = new Vector3(130f, newButtonGob.transform.localPosition.y, 0f);
        tp.duration = time1;
        EventDelegate.Add(tp.onFinished, goBoxTrue);
    }

    void goBoxTrue() {
        goBox(true);
    }

    void goBox(bool isTrue) {

        if (allBoxCollider == null) {
            allBoxCollider = FindObjectsOfType<BoxCollider>();
        }
        foreach ( BoxCollider  item in allBoxCollider) {
            if (item == null) {
                continue;
            }
            item.enabled = isTrue;
        }
      
    }
}
