/*
 * Follows the object tagged "Player" at the offset it had when first found, and eases the camera's
 * rotation toward it.
 */
using UnityEngine;

public class minCameraFlo : MonoBehaviour
{
    private Transform target;
    /// <summary>
    /// Lerp clamps t to 1, so this value puts the camera exactly on the offset point every frame;
    /// only the rotation eases, by speed × deltaTime (about 0.033 at 60 fps).
    /// </summary>
    private const float speed = 2;
    private Vector3 targetPos;
    private Vector3 dis;


    void Awake()
    {
       
    }

   
    void Update()
    {
        if (target == null)
        {
            target = GameObject.FindWithTag("Player").transform;
            //获取初始位置差值
            dis = transform.position - target.position;
        }
        //将将要到达的目的地记录下来
        targetPos = target.position + dis;
        //差值
        transform.position = Vector3.Lerp(transform.position, targetPos, speed);
        //做一个旋转运算让摄像机镜头始终朝向物体
        Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, speed * Time.deltaTime);
    }
}
