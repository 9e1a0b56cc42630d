/*
 * Flies this object toward a target along an arc. Each frame it aims at the target and pitches up
 * by an angle that shrinks as it closes in. It then moves forward at a speed fixed in init.
 */
using System.Collections;
using UnityEngine;

public class Radar : MonoBehaviour
{
    public float speed = 10f;

    public GameObject target;

    private float distanceToTarget;

    private bool move = true;

    private void OnEnable()
    {
    }

    public void init(GameObject _target, float maxTime = 2f)
    {
        if (_target == null)
        {
            return;
        }
        target = _target;
        move = true;
        distanceToTarget = Vector3.Distance(base.transform.position, target.transform.position + new Vector3(0f, 1f, 0f));
        // Chosen so the straight-line distance takes maxTime seconds, e.g. 10 units over 2 s gives
        // 5 per second.
        speed = distanceToTarget / maxTime;
        StartCoroutine(Shoot());
    }

    private void Start()
    {
    }

    private IEnumerator Shoot()
    {
        while (move)
        {
            if (null != target)
            {
                Vector3 position = target.transform.position;
                base.transform.LookAt(position);
                // Tilt is 45 degrees times the remaining fraction of the starting distance,
                // limited to 42 by the clamp; a negative x angle pitches the nose upward.
                float num = Mathf.Min(1f, Vector3.Distance(base.transform.position, position) / distanceToTarget) * 45f;
                base.transform.rotation *= Quaternion.Euler(Mathf.Clamp(0f - num, -42f, 42f), 0f, 0f);
                float num2 = Vector3.Distance(base.transform.position, target.transform.position);
                if (num2 < 0.5f)
                {
                    move = false;
                }
                // A step is never longer than the remaining distance to the target.
                base.transform.Translate(Vector3.forward * Mathf.Min(speed * Time.deltaTime, num2));
            }
            yield return null;
        }
    }
}
