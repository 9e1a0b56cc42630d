/*
 * Pins a button to a corner of a container through UIAnchor. It is offset inward by half its
 * width, plus an extra pos. setBG swaps the sprite, sizes the collider to the sprite's width and
 * places the button again. Clicking destroys the container and, when isBack is set, pops the
 * scene. setExitButtonBlack swaps that handler for a method on another script.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour
{
    
	public UISprite bg;
	private GameObject desGob;
	private UIAnchor.Side sd;
	private Vector2 pos;
	private bool isBack=true;
	
	public void initPos(GameObject go,UIAnchor.Side sd,bool isBack,Vector2 pos,int width=64)
	{


		this.pos=pos;
		this.isBack=isBack;
		UIAnchor ancow=this.gameObject.GetComponent<UIAnchor>();
		ancow.side=sd;
		this.sd=sd;
		if(sd==UIAnchor.Side.TopRight){
			// With width 64 the offset is 32 pixels inward on both axes, so the button's centre
			// sits half a width in from the corner.
			ancow.pixelOffset=new Vector2(-width/2,-width/2);
		}else  if(sd==UIAnchor.Side.TopLeft){
			ancow.pixelOffset=new Vector2(width/2,-width/2);
		}else  if(sd==UIAnchor.Side.BottomLeft){
			ancow.pixelOffset=new Vector2(width/2,width/2);
		}else  if(sd==UIAnchor.Side.BottomRight){
			ancow.pixelOffset=new Vector2(-width/2,width/2);
		}
		ancow.pixelOffset=new Vector2(ancow.pixelOffset.x+pos.x,ancow.pixelOffset.y+pos.y);


		ancow.container=go;

		desGob=go;

	}

	public  void setBG(string pic_name)
	{
		WW.Log.warn(pic_name);

		WW.UtilPic.setUISprite( pic_name,bg);


		int goSize =bg.width ;



		WW.Log.warn("goSize "+goSize  );

		BoxCollider col=this.gameObject.GetComponentInChildren<BoxCollider>();


		col.size=new Vector3( goSize, goSize, 0);
		// Reuses the stored container, side and offset, so initPos must have run before setBG.
		initPos(desGob,sd,isBack,pos ,goSize );


	}



	public void exit_Button_BlakcCall()
	{
		Object.Destroy(this.desGob) ;
		if(isBack ){
			WW.SceneManagers.popScene();
		}
	}
	public void setExitButtonBlack(MonoBehaviour target,string name)
	{
		UIButton button01=this.gameObject.GetComponentInChildren<UIButton>();
		button01.onClick.Clear();
		EventDelegate ED=new EventDelegate(target,name  ) ;

		button01.onClick.Add(ED);
	}



}
