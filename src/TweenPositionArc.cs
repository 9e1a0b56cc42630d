/*
 * Moves this object along a curved arc from the from transform to the to transform, with a random
 * bend picked once in Start and progress driven by elapsed seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TweenPositionArc : MonoBehaviour
{
    public Transform from;
    public Transform to;

    private float mBendY;
    private float mBendX;
    private float mElapsed;
    private bool isYes = false;
    void Start()
    {
        mBendY = UnityEngine.Random.Range(-5.0f, 5.0f);
        mBendX = UnityEngine.Random.Range(0.0f, 1.0f);
        isYes = true;
    }
    
    void Update()
    {
        if(isYes)
        {
             mElapsed += Time.deltaTime;
             Vector3 center = (from.position+to.position)*0.5f;
             // The arc swings around this pivot, which sits up to 1 unit off the midpoint on x and
             // up to 5 on y.
             center -= new Vector3(mBendX,mBendY,0);
             Vector3 riscRel =  from.position-center;
             Vector3 rerRel =  to.position-center;
                // Slerp clamps its factor to 0..1, so after one second the object rests on the to
                // position and keeps following it.
                transform.position = Vector3.Slerp(riscRel,rerRel,mElapsed);

                transform.position += center;
        }
        
    }

    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(0.2f);
        Destroy(gameObject);
    }
}
