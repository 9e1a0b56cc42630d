using UnityEngine;
using System;

public class Bullet : MonoBehaviour
{
	public float speed = 10;    //飞行速度
	public const float g = 9.8f;  //重力系数
    public GameObject target;   //飞向的目的物体
    private float verticalSpeed;
    private Vector3 moveDirection;
    private float angleSpeed; 	//角度速度
    private float angle;
    private float time;
    private float totalFlyTime;

    // Use this for initialization
    void Start()
    {
        //计算出达到目的物体时所用时间
        float flyTime = Vector3.Distance(this.transform.position, target.transform.position) / speed / 2;
        totalFlyTime = flyTime * 2;
        //计算出垂直方向的初始速度
        verticalSpeed = g * flyTime;
        //让子弹的头部朝向目的物体
        this.transform.LookAt(target.transform.position);
        //根据垂直分速度和水平分速度求出抛射角的正切值，再换成角度
        double angletmp = Math.Atan(verticalSpeed / speed);
        // The constant is 180/π, which turns radians into degrees.
        angle = (float)(57.29577951308232 * angletmp);
        //让子弹的头部朝向斜上方，形成一定的抛射角
		this.transform.eulerAngles = new Vector3(-angle, transform.eulerAngles.y, transform.eulerAngles.z);
        //计算 抛射角 的变化速度
        angleSpeed = angle / flyTime;
        //计算出飞行向量
        moveDirection = target.transform.position - transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Movement stops once the full flight time to the target has passed.
        if (time >= totalFlyTime)
        {
            WW.Log.log("所用时间" + time, new object[0]);
            return;
        }
        time += Time.deltaTime;
        //当前的垂直分速度
        float currVerticalSpeed = verticalSpeed - g * time;

        //让子弹朝向目标方向前进
		this.transform.Translate(moveDirection.normalized * speed * Time.deltaTime,Space.World);
        //让子弹垂直方向前进
        this.transform.Translate(Vector3.up * currVerticalSpeed * Time.deltaTime,Space.World);
    }


}
