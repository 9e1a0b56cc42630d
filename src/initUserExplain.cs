/*
 * Fills and submits the user profile form. init copies the stored profile into the labels when
 * JobsLoadInitial reports profile data; otherwise it only presets the sex label. sendUserExplain
 * stops at the first empty field among name, sex and age. It then converts sex and education to
 * codes and sends jobs.userExpainInfoAdd without a reply handler.
 */
using UnityEngine;
using WW;
using System;

public class initUserExplain : MonoBehaviour {

	public UILabel userName;
	public UILabel userSex;
	public UILabel userAge;
	public UILabel userEducation;
	public UILabel userSchool;
	public UILabel jobExplain;
	public UILabel userExplain;

	public void init()
	{
		JobsUserInfo tempData = JobsLoadInitial.jobsUserInfoData;
        if(JobsLoadInitial.isUserExpain())
		{

			userName.text = tempData.RealName;
			userSex.text = tempData.SexStr();
			userAge.text = tempData.BrithDay;
			userEducation.text = tempData.EducationStr();
			userSchool.text = tempData.School;
			jobExplain.text = tempData.JobExplain;
			userExplain.text = tempData.UserExplain;
		}else
		{
			// With no stored profile, only sex is preset, to "女"; the other labels keep whatever
			// they last held.
			userSex.text = "女";
		}
	}


	public void close()
    {
		gameObject.SetActive(false);
	}

	public void sendUserExplain()
	{
		Log.warn("sendUserExplain");
		// Checks run in order and only the first empty field is reported.
		if(userName.text.Length == 0)
		{
			UtilTips.showTips("请填写姓名！",true);
			return ;
		}
		else if(userSex.text.Length == 0)
		{
			UtilTips.showTips("请选择性别！",true);
			return;
		}
		else if(userAge.text.Length == 0)
		{
			UtilTips.showTips("请选择年龄！",true);
			return ;
		}
		

		JsonCommand tempJson = new JsonCommand("jobs.userExpainInfoAdd");
		tempJson.appendParam("userId",JobsLoadInitial.jobsUserInfoData.UserId);
		tempJson.appendParam("realName",userName.text);
		tempJson.appendParam("sex",getSexInt(userSex.text));
		tempJson.appendParam("brithDay",userAge.text);
		tempJson.appendParam("education",getEducationInt(userEducation.text));
		tempJson.appendParam("school",userSchool.text);
		// jobs and jobStatus are always sent as 0 and 1.
		tempJson.appendParam("jobs",0);
		tempJson.appendParam("jobStatus",1);
		tempJson.appendParam("jobExplain",jobExplain.text);
		tempJson.appendParam("userExplain",userExplain.text);
		GameAuxiliary.sendDataHttp(tempJson);

		BriraTroHelper.instance.CountUmeng_Event("Button_expian_2",new object[]{"userId",JobsLoadInitial.getUserId()});

	}

	/// <summary>
	/// "男" gives 2; any other text, including "女", gives 1.
	/// </summary>
	private int getSexInt(string str)
	{
		if(str.Equals("男"))
		{
			return 2;
		}
		else{
			return 1;
		}
	}

	/// <summary>
	/// Maps 高中 to 1, 专科 to 2, 本科 to 3, 研究生 to 4 and 博士 to 5; any other text gives 0.
	/// </summary>
	private int getEducationInt(string str)
	{
		if(str.Equals("高中"))
		{
			return 1;
		}
		else if(str.Equals("专科"))
		{
			return 2;
		}
		else if(str.Equals("本科"))
		{
			return 3;
		}
		else if(str.Equals("研究生"))
		{
			return 4;
		}
		else if(str.Equals("博士"))
		{
			return 5;
		}else 
		{
			return 0;
		}
	}

	
}
