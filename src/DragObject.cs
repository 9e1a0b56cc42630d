/*
 * Lets the left mouse button drag objects on a chosen layer. A press raycasts from the main
 * camera, holding moves the hit transform with the pointer, and release drops it. The press
 * records the object's screen depth and the grab offset, and every later frame reuses both.
 */
using UnityEngine;

public class DragObject : MonoBehaviour
{
	public LayerMask _dragLayerMask;//要拖拽的层
	Vector3 screenPos = Vector3.zero;//对象所在屏幕坐标
	Vector3 offset = Vector3.zero;//鼠标点击物体的偏移量
	public Transform currentTransform;//当前拖拽对象
	public bool isDrag = false;//是否拖拽

	void Update()
	{
		//是否按下鼠标
		if (Input.GetMouseButtonDown(0))
		{
			//如果按下鼠标||射线碰撞到指定层的物件
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000, _dragLayerMask))
			{
				isDrag = true;//设为可以拖拽
				currentTransform = hit.transform;//当前拖拽对象赋值
				screenPos = Camera.main.WorldToScreenPoint(currentTransform.position);//当前拖拽的屏幕坐标
																					  //计算出鼠标点击点与图片中心点的偏移量
				offset = currentTransform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPos.z));
			}
			else
			{
				isDrag = false;//否则不能拖拽
			}
		}
		if (Input.GetMouseButton(0) && isDrag)//只有在拖拽时可以用
		{
			// Using the depth stored at the press keeps the object at the same distance from the
			// camera, and adding the offset keeps its centre from jumping to the cursor.
			Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPos.z);
			Vector3 cyrrentPos = Camera.main.ScreenToWorldPoint(mousePos) + offset;
			currentTransform.position = cyrrentPos;
		}
		if (Input.GetMouseButtonUp(0))
		{
			isDrag = false;
			currentTransform = null;
		}
	}
}
