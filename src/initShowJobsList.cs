/*
 * Shows a list of job rows for one category chosen by showType, with a title and an id string that
 * each row receives as its fromId. Each time the object is enabled, the list is rebuilt for the
 * current showType. A rebuild destroys the old rows and footer, sorts the new list, creates one
 * jobsInfoPB per job, and adds a jobsEmptyPB footer. It then lays out the grid and sets the scroll
 * bar back to 0. An empty result shows emptyObj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WW;
using System;

public class initShowJobsList : MonoBehaviour {

	public UILabel titleLable;
	public GameObject jobsInfoPB;
	
	public GameObject root;
	public GameObject jobsEmptyPB;
	public UIScrollBar scorll;

	
	public GameObject emptyObj;

	List<GameObject> gameList = new List<GameObject>();
	
	/// <summary>
	/// Default category; the parameterless gogoInit reuses the last value, so a panel reopens on
	/// the same category.
	/// </summary>
	public int showType =1;
	/// <summary>
	/// Set only when the last build created at least one row; the footer and the OnDisable scroll
	/// reset depend on it.
	/// </summary>
	private bool isAdd = false;

	GameObject emptyGob;
	
	// Use this for initialization
	void Start () {

	}
	private void OnEnable()
	{

		gogoInit();

	}
	public void close()
	{

		gameObject.SetActive(false);

	}

	/// <summary>
	/// Each showType picks a data source, title and id. For example, showType 3 gives
	/// jobsInfoListByJoyType(2), the title 宅家赚钱 and the id JobList_3_2.
	/// </summary>
	public void gogoInit(int tempShowType)
	{
		showType = tempShowType;
		string tempId = "";
		
		List<JobsJobsInfo> tempList = null;
		if(showType == 0)
		{
			tempList = JobsLoadInitial.jobsInfoListByFrist();
			if(titleLable != null)
			{
			
				titleLable.text = "首页";
			}
			tempId = "JobList_1";
		}
		
		else if(showType == 1)
		{
			tempList = JobsLoadInitial.jobsInfoListByJingXuan();
			if(titleLable != null)
			{
				titleLable.text = "精选";
			}
			
			tempId = "JobList_2";
		}

		else if(showType == 2)
		{
			tempList = JobsLoadInitial.jobsInfoListByJoyType(1);
			if(titleLable != null)
			{
				titleLable.text = "高薪日结";
			}
			
			tempId = "JobList_3_1";
			}

		else if(showType == 3)
		{
			tempList = JobsLoadInitial.jobsInfoListByJoyType(2);
			if(titleLable != null)
			{
				titleLable.text = "宅家赚钱";
			}

			tempId = "JobList_3_2";
			}

		else if(showType == 4)
		{
			tempList = JobsLoadInitial.jobsInfoListByJoyType(3);
			if(titleLable != null)
			{
				titleLable.text = "优先上岗";
			}

			tempId = "JobList_3_3";
			}
			
		else if(showType == 5)
		{
			tempList = JobsLoadInitial.jobsInfoListByJoyType(4);
			if(titleLable != null)
			{
				titleLable.text = "工资保障";
			}
			
			tempId = "JobList_3_4";
			}

		else if(showType == 6)
		{
			tempList = JobsLoadInitial.jobsInfoListByAll();
			if(titleLable != null)
			{
				titleLable.text = "全部";
			}
			
			tempId = "JobList_3";
		
			}

		else if(showType == 7)
		{
			tempList = JobsLoadInitial.jobsFavoriteInfoListByAll();
			if(titleLable != null)
			{
				titleLable.text = "我的收藏";
			}

			tempId = "JobList_5";
		}
		
		
		else if(showType == 8)
		{
			tempList = JobsLoadInitial.JobsApplyInfoListAddByType(1);
			if(titleLable != null)
			{
				titleLable.text = "已报名";
			}

			tempId = "JobList_6_1";
		}

		else if(showType == 9)
		{
			tempList = JobsLoadInitial.JobsApplyInfoListAddByType(2);
			if(titleLable != null)
			{
				titleLable.text = "已录取";

			}

			tempId = "JobList_6_2";
		}
		else if(showType == 10)
		{
			tempList = JobsLoadInitial.JobsApplyInfoListAddByType(3);
			if(titleLable != null)
			{
				titleLable.text = "已到岗";

			}

			tempId = "JobList_6_3";
		}
		else if(showType == 11)
		{
			tempList = JobsLoadInitial.JobsApplyInfoListAddByType(4);
			if(titleLable != null)
			{
				titleLable.text = "已完成";

			}

			tempId = "JobList_6_4";
		}
		else if(showType == 12)
		{
			// Type 12 uses the same source as type 8, but initList also calls showButton on each
			// row for it.
			tempList = JobsLoadInitial.JobsApplyInfoListAddByType(1);
			if(titleLable != null)
			{
				titleLable.text = "消息";
			}

			tempId = "JobList_4";
		}else
		{
			// Any other value loads the 精选 list, leaves the title unchanged and keeps tempId as
			// initialised.
			tempList = JobsLoadInitial.jobsInfoListByJingXuan();
			
		}

		// A null list leaves the previous rows and the empty marker untouched.
		if(tempList != null)
		{
			initList(tempId,tempList,showType);
			if(tempList.Count>0)
			{
				showEmptyData(false);
			}
			else
			{
				showEmptyData(true);
			}
			
		}
		
	}

	private void showEmptyData(bool isShow)
	{
		if(emptyObj != null)
		{
			emptyObj.SetActive(isShow);
		}
	}

	public void gogoInit()
	{
		gogoInit(showType);
	}



	void initList(String fromId,List<JobsJobsInfo> tempList,int showType)
	{
         int i ;
		// Old rows are hidden and destroyed, and the list is cleared before the rebuild, so rows
		// never pile up.
		foreach(GameObject item in gameList)
		 {
			 item.SetActive(false);
			 GameObject.Destroy(item);
		 }
		 gameList.Clear();



		 IEnumerable<JobsJobsInfo> sortList = JobsLoadInitial.getJobsListBySort(tempList);
		 

		 if(emptyGob !=null)
		 {
		 	GameObject.Destroy(emptyGob);
		 }
		 
		 
		
		 
		 
		 isAdd = false;

		 i = 0;
		 foreach(JobsJobsInfo item in sortList)
		 {
		 	isAdd = true;
		 	GameObject temp = null;
		 	temp = NGUITools.AddChild(root,jobsInfoPB);

			// Rows are named by position, starting at 1000. For example, the third row is "1002".
			temp.name =  (1000+i).ToString();
			
			
		 	gameList.Add(temp);
		 	temp.transform.localPosition = new Vector3(0,0,0);

			 initPB_JobsBase tempObj = temp.GetComponent<initPB_JobsBase>();
			 if(tempObj != null)
			 {
			 	// The row gets its 1-based rank, so the first job gets 1.
			 	tempObj.initData(item,fromId,i+1);
			 
			 }

			
			if(showType == 12)
			{
				tempObj.showButton();
			}
			
			 i++;

			

		 }

		  // The footer is added only when rows exist. It gets the row count i, and Reposition then
		  // lays out the rows and the footer together.
		  if(isAdd )
		 {
			 emptyGob = NGUITools.AddChild(root,jobsEmptyPB);
		 	emptyGob.GetComponent<initJobsEmpty>().init(i);
		 	root.GetComponent<UIGrid>().Reposition();
		    if(scorll != null)
			 {
				 scorll.value = 0;
			 }
		 }
		
	}

	void OnDisable()
	{

		// Resets the scroll bar on hide as well, but only if the last build produced rows.
		if(isAdd && scorll != null)
		{
			scorll.value = 0;
		}

	}

	/// <summary>
	/// Passes true to disButton on every current row; openButtonDisEnable passes false.
	/// </summary>
	public void openButtonEnable()
	{
		foreach(GameObject item in gameList)
		{
			initPB_JobsBase tempObj = item.GetComponent<initPB_JobsBase>();
			if(tempObj != null)
			{
				tempObj.disButton(true);
			}
		}
	}

    public void openButtonDisEnable()
	{
		foreach(GameObject item in gameList)
		{
			initPB_JobsBase tempObj = item.GetComponent<initPB_JobsBase>();
			if(tempObj != null)
			{
				tempObj.disButton(false);
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
