using UnityEngine;

public class AnimationTest : MonoBehaviour
{
    private Animation ani;

    // Use this for initialization
    void Start()
    {
        // Requires an Animation component on this same object.
        ani = gameObject.GetComponent<Animation>();

        ani.Play("nanjianke_die");

        // Calls ddd at once and then every 0.1 seconds.
        InvokeRepeating("ddd", 0, 0.1f);
    }

    void ddd()
    {
        ani.Play("nanjianke_die");
        Debug.LogError("dddddddddddddd");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
