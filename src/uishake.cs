/*
 * Setting IsOpen true jitters the object for a timed burst, then snaps it back to the world
 * position cached in Awake and clears IsOpen, rearming the timer.
 */
using UnityEngine;

public class uishake : MonoBehaviour
{
    public Transform squareTransform;

    private Vector3 originalPos;
    private Vector3 originalPosLoacl;

    float shakeTime = 0.4f; //抖动时间    
    float shakeAmount = 0.05f; //抖动幅度    
    float decreaseFactor = 1.0f; //抖动时间递减速度

    private bool isOpen;

    public bool IsOpen { get => isOpen; set => isOpen = value; }
    private void Awake()
    {

        squareTransform = GetComponent<Transform>();
        originalPosLoacl = squareTransform.transform.position;


    }
    void Update()
    {
        // Re-read each frame, so offsets accumulate like a random walk instead of centering on the
        // start.
        originalPos = squareTransform.transform.position;
        if (IsOpen && shakeTime > 0)
        {
            squareTransform.position = originalPos + Random.insideUnitSphere * shakeAmount;
            // With factor 1, the burst lasts about 0.4 s.
            shakeTime -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            IsOpen = false;
            squareTransform.transform.position = originalPosLoacl;
            shakeTime = 0.4f;
        }

    }

}
