/*
 * Shows one info_role table row as a selectable entry, with its name on the label and its picture
 * on bg. init hides the choose marker, and showChoose toggles it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_Race : MonoBehaviour
{
	public UISprite bg;
	public UISprite choose;
	public UILabel raceLabel;
	public int jobId;
	
	public void init(int jobId)
	{
		WW.info_role info=WW.GameData.getInstance.getTableByID<WW.info_role>(WW.TABLE_NAME.info_role,jobId) ;

		NGUITools.SetActive(choose.gameObject,false);
		raceLabel.text=info.Name;

		 WW.UtilPic.setUISprite( info.Pic,bg);

		this.jobId=jobId;

		// The background is shrunk to 80% on every axis.
		bg.transform.localScale=new Vector3(.8f,.8f,.8f);
	}
	public void showChoose(bool isShow)
	{
    	NGUITools.SetActive(choose.gameObject, isShow);
	}
}
