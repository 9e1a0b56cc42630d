/*
 * Reports ad views to the server and asks the Android activity to load a video ad; playAdRed
 * reports first, then for type 3 re-initialises the settlement view's continue button.
 */
using UnityEngine;
using LitJson;

public class adAuxiliary  {

	public static void sendAddAdNum(string adid)
	{
		WW.JsonCommand c = new WW.JsonCommand( "ad.addAdNum" ); 
		c.appendParam( "gameId", "5" );
		c.appendParam( "oaid", GameVariable.GetDeviceID ( ) );
		// The same device id is sent under both oaid and androidid.
		c.appendParam( "androidid", GameVariable.GetDeviceID () );
		c.appendParam( "adid", adid );
		c.appendParam( "adStudio", GameVariable.isOpenAdvertising );

		GameAuxiliary.sendDataWait_ad(c, null);

	}

	public static void playAd (int type)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity");
		string[] s = new string[2];

		infovideo itInfo = infovideo.Get(type);

		// With no infovideo entry for the type, nothing is sent to the activity.
		if(itInfo != null)
		{
			WW.Log.log("itInfo.videocncode" + itInfo.encodeid ); 
			s[0] = itInfo.encodeid;

			s[1] = (type).ToString();
			context.Call("loadAd",s);
		}

	}


	public static void playAdRed (string type)
	{
		sendAddAdNum(type);

		if (type == "2")
		{
			return;  //提交服务器

		}

		if (type == "3")
		{
			if(settlementView.Instance != null)
			{
				settlementView.Instance.ContinueButtonInitRec();
			}
		
		}
	}

}
