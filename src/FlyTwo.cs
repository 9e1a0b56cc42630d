/*
 * Flies this object to target along an arc. Each frame in the Shoot coroutine it faces the target,
 * pitches up by up to 42 degrees in proportion to the distance still left, and steps forward at
 * most speed times deltaTime. GetPlayer must run before Start, which fixes the initial distance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 该脚本用来控制两个物体，使其从其当前位置朝着目标位置运动。
public class FlyTwo : MonoBehaviour {
    //速度
    public float speed = 10;

    //目标位置
    public Vector3 target;
    //两个物体之间的距离
    private float distanceToTarget;

    private bool move = true;
    //得到目标位置
    public void GetPlayer(Vector3 Target, float Speed) {
        target = Target;
        speed = Speed;
    }
    void Start() {
        //获取目标与本身的初始距离
        distanceToTarget = Vector3.Distance(transform.position, target);
        //开启这个Shoot
        StartCoroutine(Shoot());
    }
    IEnumerator Shoot() {
        while (move) {
            /*在Shoot上*/
            //实时获取目标的位置
            Vector3 relativePos = target;
            //朝向目标位置
            transform.LookAt(relativePos);
            //求出当前与目标之间的距离与两者初始距离的插值，从而计算出往下运动的距离
            var z = Mathf.Min(1, Vector3.Distance(transform.position, relativePos) / distanceToTarget) * 45;
            //根据绕X轴的欧拉角朝目标位置偏移（Y值是0，所以不会偏离当前初始方向）
            transform.rotation = transform.rotation * Quaternion.Euler(Mathf.Clamp(-z, -42, 42), 0, 0);
            //每次都计算实时与目标的距离来判断是否到达终点
            var currentDist = Vector3.Distance(transform.position, target);
            print("currentDist" + currentDist);
            if (currentDist < 0.5f) {
                move = false;
            }
            //向前移动一段距离(距离为当前与目标的距离)
            transform.Translate(Vector3.forward * Mathf.Min(speed * Time.deltaTime, currentDist));
            yield return null;
        }
    }
}
