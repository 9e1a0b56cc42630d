/*
 * Animates a GameSweet's UI element to a grid cell. Move records the new X and Y on the sweet at
 * once and then interpolates its RectTransform local position toward gameManager.CorrectPositon
 * over the given time. move_2 steers the transform toward a world point with a pitch tilt, and
 * MoveCoroutine_3 and MoveCoroutine_2 hand the move to an iTween easeInOutCubic tween.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MovedSweet : MonoBehaviour
{
    public float speed = 10f;
    public int rotationAngle = 90;
    bool move = true;
    GameSweet sweet;
    IEnumerator moveCoroutine;
    public Vector3 from, to;
    /// <summary>
    /// The sweet is cached here because every move method reads its gameManager.
    /// </summary>
    private void Awake()
    {
        sweet = GetComponent<GameSweet>();
    }

    public void Move(int newX, int newY, float time)
    {
        // Stopping the running move keeps two lerps from fighting over the position, and the new
        // move starts from wherever the old one stopped.
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
        }
        moveCoroutine = MoveCoroutine(newX, newY, time);
        StartCoroutine(moveCoroutine);
    }
    IEnumerator MoveCoroutine(int newX,int newY,float time)
    {
        // The grid coordinates change before any frame is drawn, so the sweet's logic sees the new
        // cell during the animation.
        sweet.X = newX;
        sweet.Y = newY;

        Vector3 startPos = gameObject.GetComponent<RectTransform>().localPosition;
        Vector3 endPos = sweet.gameManager.CorrectPositon(newX, newY);

        // Example: with time 0.2 at 60 fps there are about 12 steps with t/time below 1. The final
        // assignment snaps the sweet exactly to endPos, and a time of 0 or less jumps straight
        // there.
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            sweet.GetComponent<RectTransform>().localPosition = Vector3.Lerp(startPos, endPos,t / time);
            yield return 0;
        }
        sweet.GetComponent<RectTransform>().localPosition = endPos;
    }

    #region 测试出来的
    float mF1,mF2,mFloat;
    #endregion
    /// <summary>
    /// Each frame the transform faces the target and then pitches by the remaining-distance
    /// fraction times rotationAngle, clamped to ±42°. Halfway with rotationAngle 90 the tilt is 45,
    /// clamped to 42. A step never exceeds the remaining distance, and the loop ends within 0.5
    /// units.
    /// </summary>
    IEnumerator Move()
    {
        while (move)
        {
            var targetPosition = target;
            transform.LookAt(targetPosition);

            var angle = Mathf.Min(1, Vector3.Distance(transform.position, targetPosition) / distanceToTarget) * rotationAngle;
            transform.rotation *= Quaternion.Euler(Mathf.Clamp(-angle, -42, 42), 0, 0);

            var distance = Vector3.Distance(transform.position, target);
            if (distance < 0.5f)
            {
                move = false;
            }
            transform.Translate(Vector3.forward * Mathf.Min(speed * Time.deltaTime, distance));
            yield return null;

        }
    }


    public Vector3 target;
    private float distanceToTarget;
    public void move_2(int newX, int newY, float time)
    {
        target = new Vector3(newX,newY);
        // The starting distance is the reference for the tilt fraction in Move.
        distanceToTarget = Vector3.Distance(transform.position, target);
        move = true;
        StartCoroutine(Move());
    }


    public void MoveCoroutine_3(int newX, int newY, float time)
    {
        Vector3 endPos = sweet.gameManager.CorrectPositon(newX, newY);

        iTween.MoveTo(gameObject, iTween.Hash(
            "time", time,
            "localposition", endPos,
            "easetype", iTween.EaseType.easeInOutCubic));
    }
    
    IEnumerator MoveCoroutine_2(int newX, int newY, float time)
    {
        Vector3 endPos = sweet.gameManager.CorrectPositon(newX, newY);

        iTween.MoveTo(gameObject, iTween.Hash(
            "time", time,
            "localposition", endPos,
            "easetype", iTween.EaseType.easeInOutCubic));

        yield return 0;
    }
}
