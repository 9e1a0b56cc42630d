using UnityEngine;
/// <summary>
/// 引导界面(页面滚动)
/// 在父物体PageView添加空物体，作为子物体info里的图片和label的父物体
/// </summary>
public class PageView : MonoBehaviour {
	/// <summary>
	/// 页面的个数
	/// </summary>
	const int ITEM_NUM = 2;

	/// <summary>
	/// 每一页偏移值
	/// </summary>
	const int PAGE_WIDTH = 2048;

	/// <summary>
	/// 滑动的速度
	/// </summary>
	const float DRAG_SPEED = 0.5f;

	/// <summary>
	/// 翻页的条件偏移值
	/// </summary>
	const int DRAG_OFFECT = 30;

	/// <summary>
	/// 当前页数
	/// </summary>
	int curIndex = 1;
	/// <summary>
	/// 是不是主页
	/// </summary>
	bool isHomePage = true;

	/// <summary>
	/// 开始拖动的坐标
	/// </summary>
	float beganX;
	float beganY;

	bool isPlay;

	/// <summary>
	/// 用户是否点下了
	/// </summary>
	bool isPress;

	/// <summary>
	/// 是否是最后一页未滑动过来
	/// </summary>
	bool isPageFoot = false;

	private string left = "left";
	private string right = "right";

	// 图片和文字
	GameObject[] Item_Objects;

	// Use this for initialization
	void Start () {
		Init ();

	}
	/// <summary>
	/// 初始化方法
	/// </summary>
	private void Init()
	{
		GameObject bg;
		Item_Objects = new GameObject[ITEM_NUM];
		for (int i = 1; i <= ITEM_NUM; i++)
		{
			Transform item = transform.Find("item" + i);
			if (item) {
				// 给 Background 添加鼠标侦听
				bg = item.transform.Find ("Background").gameObject;
				bg.AddComponent<UIEventListener>();
				UIEventListener.Get (bg.gameObject).onPress = OnPressEvent;
			}
			Item_Objects [i - 1] = item.gameObject;
		}
	}
	private void OnPressEvent(GameObject obj,bool isDown)
	{
		if (isDown == true)
		{
			beganX = Input.mousePosition.x;
			beganY = Input.mousePosition.y;
			isPress = true;
		}
		else
		{
			// The release position is compared with the press position to pick the swipe direction;
			// a move shorter than DRAG_OFFECT turns no page.
			float x = Input.mousePosition.x;
			Debug.Log(0);
			if (isPress && !isPlay)
			{
				//左滑
				if (x - beganX > DRAG_OFFECT) //判断偏移量 小于无效
				{
					//判断是否是第一张图片
					if(!isHomePage)
					{  
						RightDrag();
					}
				}
				//右滑
				else if (x - beganX < -DRAG_OFFECT)
				{
					if(!isPageFoot)
					{
						LeftDrag();
					} 
				}
				
			}
			isPress = false;
		}
		
	}
	/// <summary>
	/// 左滑向翻页
	/// </summary>
	private void LeftDrag()
	{
		// isPlay blocks further swipes until the tween callback clears it.
		isPlay = true;
		//移动的距离
		float positionX = this.transform.localPosition.x - PAGE_WIDTH;
		//移动
		TweenPosition tp = TweenPosition.Begin(this.gameObject, DRAG_SPEED,new Vector3(positionX, 0, 0));
		//类型
		tp.method = UITweener.Method.EaseInOut;
		//回调
		tp.callWhenFinished = "callback";
		// The tween name tells the callback which way the page index moves.
		tp.name = left;
		tp.PlayForward();
	}
	/// <summary>
	/// 右滑向前翻页
	/// </summary>
	private void RightDrag()
	{
		isPlay = true;
		
		//移动的距离
		float positionX = this.transform.localPosition.x + PAGE_WIDTH;
		
		//移动
		TweenPosition tp = TweenPosition.Begin(this.gameObject, DRAG_SPEED, new Vector3(positionX, 0, 0));
		//类型
		tp.method = UITweener.Method.EaseInOut;
		//回调
		tp.callWhenFinished = "callback";
		tp.name = right;
		tp.PlayForward();
	}

	/// <summary>
	/// 滑动播放完成的回调
	/// </summary>
	/// <param name="tween"></param>
	private void callback(UITweener tween)
	{
		isPlay = false;
		//赋值当前页数
		if (tween.name == left)
		{
			curIndex ++;
		}
		else if (tween.name == right)
		{
			curIndex --;
		}
		// With two pages, index 1 is the first page and index 2 the last.
		if (curIndex == 1){
			isHomePage = true;
		}else{
			isHomePage = false;
		}
		if(curIndex ==2)
		{
			isPageFoot = true;
		}else
		{
			isPageFoot = false;
		}
	}
}
