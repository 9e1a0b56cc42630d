/*
 * Fills a job detail panel from a JobsJobsInfo and from the company record found through its
 * CompanyId, and handles the panel's favorite, apply and copy buttons. init must run first,
 * because reInit and every button handler read the job, fromId and posId that it stores. The phone
 * and company child views are created on the first init and then only refilled. The favorite and
 * apply buttons pass the same two gates before sending anything: a user who is not logged in is
 * sent to phone registration, and a user without profile data is sent to the profile form. A
 * successful favorite reply redraws the panel through reInit.
 */
using UnityEngine;
using WW;
using LitJson;

public class initShowJobsInfo : MonoBehaviour {

		JobsJobsInfo itJobsJobsInfo;

		public UILabel jobsName;
		public UILabel jobsMoney;
		public UILabel jobsTips;
		public GameObject jobsQQRoot;
		public GameObject jobsQQPB;
		public UILabel jobsTime;
		public UILabel jobsContent;


		JobsCompanyInfo itJobsCompanyInfo;
		public GameObject CompanyRoot;
		public GameObject CompanyPB;
	    GameObject CompanyGob;

		GameObject jobsQQ;

		private string fromId; //职位物料来源id
		private string posId; //工种物料id
		public GameObject emptyGob;

		public UISprite FavoriteButton;
		public UILabel FavoriteButtonLabel;

		public UITexture SendButton;
		public UILabel SendButtonLabel;

		/// <summary>
		/// Redraws with the stored job and ids, so it only works after init has run once.
		/// </summary>
		public void reInit()
		{
			init(itJobsJobsInfo,fromId, posId);
		}

		public void init(JobsJobsInfo temp,string fromId, string posId) {


			// The phone child is instantiated only on the first call; later calls reuse it.
			if(jobsQQ == null)
			{
				jobsQQ = NGUITools.AddChild(jobsQQRoot,jobsQQPB);
			}
			
			this.fromId = fromId;
			this.posId = posId;
			itJobsJobsInfo = temp;

			itJobsCompanyInfo = JobsLoadInitial.JobsCompanyInfoGet(temp.CompanyId);

			// When the lookup returns null, the phone child keeps its previous content. The
			// company child below still receives the value, null included.
			if(itJobsCompanyInfo != null)
			{		

				jobsQQ.GetComponent<initPhone>().init(itJobsCompanyInfo);
			}


			if(CompanyGob == null)
			{
				CompanyGob = NGUITools.AddChild(CompanyRoot,CompanyPB);
			}
			
            CompanyGob.GetComponent<initShowCompanyInfo>().init(itJobsCompanyInfo);
			jobsName.text = itJobsJobsInfo.Name;
			jobsMoney.text = itJobsJobsInfo.MoneyInfo;
			jobsTips.text = itJobsJobsInfo.TipsInfo;
			
			jobsTime.text = itJobsJobsInfo.JobsTime;
			// Ten trailing newlines add blank lines to the label's height, and both the collider
			// size and the spacer position below read that height.
			jobsContent.text = itJobsJobsInfo.JobsContent + "\n\n\n\n\n\n\n\n\n\n";
			jobsContent.GetComponent<BoxCollider>().size = new Vector3(1000,jobsContent.height,0);
			
			// Puts the spacer at the label's bottom edge. For example, a label at y = -200 with
			// height 600 puts the spacer at y = -800.
			emptyGob.transform.localPosition = new Vector3(0,jobsContent.transform.localPosition.y  - jobsContent.height,0);

			// These run last, so the button colours and texts match JobsLoadInitial's current
			// favorite and apply records.
			changeFavoriteButton();
			changeSendJobsButton();
		}
		
		public void close()
		{
			gameObject.SetActive(false);
			// After hiding, any initOpenJobsList in the scene is told to refresh its list.
			var tempInfoObj = GameObject.FindObjectOfType<initOpenJobsList>();
			if(tempInfoObj != null)
			{
				tempInfoObj.showListRefresh();
			} 
		}

		public void jobsFavorite()
		{
			
			
			uiMain tempObj = JobsLoadInitial.ituiMain;
			Demo demoShell = tempObj.gameObject.GetComponent<Demo>();
			if(!demoShell.isLogin())
			{
				demoShell.openRegUserPhone();
			}
			else
			{
				Log.warn("JobsLoadInitial.isUserExpain() "+ JobsLoadInitial.isUserExpain());
				if(!JobsLoadInitial.isUserExpain())
				{
					tempObj.openUserExplain();
				}
				else
				{


					JsonCommand tempJson;

					// Toggles the favorite. An existing favorite sends jobsFavoriteDel. Otherwise
					// it sends jobsFavoriteAdd and records the favorite locally with favoJobs
					// before the server replies.
					if(JobsLoadInitial.JobsCheckFavorite(itJobsJobsInfo.JobsId ))
					{
						tempJson = new JsonCommand("jobs.jobsFavoriteDel");
						BriraTroHelper.instance.CountUmeng_Event("Job_Favorite_Cancel",new object[]{"jobsId",itJobsJobsInfo.JobsId,"companyId",itJobsJobsInfo.CompanyId});

					}else
					{
						tempJson = new JsonCommand("jobs.jobsFavoriteAdd");
						BriraTroHelper.instance.CountUmeng_Event("favoriteJobsCount",new object[]{
							"jobsId",itJobsJobsInfo.JobsId,
							"companyId",itJobsJobsInfo.CompanyId,
							"fromId",fromId,
							"posId",posId,
						});
						BriraTroHelper.instance.CountUmeng_Event("Job_Favorite",new object[]{"jobsId",itJobsJobsInfo.JobsId,"companyId",itJobsJobsInfo.CompanyId});
						JobsLoadInitial.favoJobs(itJobsJobsInfo.JobsId, fromId , posId);
					}

					tempJson.appendParam("userId",JobsLoadInitial.jobsUserInfoData.UserId);
					tempJson.appendParam("jobsId",itJobsJobsInfo.JobsId);
					GameAuxiliary.sendDataHttp(tempJson,jobsFavoriteData);
				}
				
				
			}

		}
		/// <summary>
		/// On success, reInit redraws the panel so the favorite button shows the new state. Either
		/// way it returns the success flag.
		/// </summary>
		public bool jobsFavoriteData(ReceiveData data)
		{

			if(data.isSuccess())
			{
				reInit();
				return true;
			}
			return data.isSuccess();

		}

		public void changeFavoriteButton()
		{
			Log.warn("changeFavoriteButton itJobsJobsInfo.JobsId "+itJobsJobsInfo.JobsId );
			if(JobsLoadInitial.JobsCheckFavorite(itJobsJobsInfo.JobsId ))
			{
				FavoriteButton.color = GameColor.getColor(colorType.Orange);
				FavoriteButtonLabel.text = "已收藏";
			}
			else
			{
				FavoriteButton.color = GameColor.getColor(colorType.White);
				FavoriteButtonLabel.text = "收藏";
			}
		}

		public void changeSendJobsButton()
		{
			if(JobsLoadInitial.JobsCheckApply(itJobsJobsInfo.JobsId ))
			{
				SendButton.color = GameColor.getColor(colorType.HuiSe);
				SendButtonLabel.text = "已投递";
			}
			else
			{
				SendButton.color = GameColor.getColor(colorType.Orange);
				SendButtonLabel.text = "投递简历";
			}
		}

		public void sendJobsButton()
		{
			uiMain tempObj = JobsLoadInitial.ituiMain;
			Demo demoShell = tempObj.gameObject.GetComponent<Demo>();
			if(!demoShell.isLogin())
			{
				demoShell.openRegUserPhone();
			}else
			{
				if(!JobsLoadInitial.isUserExpain())
				{
					tempObj.openUserExplain();
				}
				else
				{
					// Sends only when no application is recorded, so repeat taps do nothing.
					// applyJobs records it locally right after sending, without waiting for the
					// reply. The button text itself changes on the next init.
					if(!JobsLoadInitial.JobsCheckApply(itJobsJobsInfo.JobsId))
					{
						JsonCommand tempJson = new JsonCommand("jobs.JobsApplyAdd");
						tempJson.appendParam("jobsId",itJobsJobsInfo.JobsId);
						tempJson.appendParam("userId",JobsLoadInitial.jobsUserInfoData.UserId);
						GameAuxiliary.sendDataHttp(tempJson,JobsApplyAddData);

						BriraTroHelper.instance.CountUmeng_Event("applyJobsCount",new object[]{
							"jobsId",itJobsJobsInfo.JobsId,
							"companyId",itJobsJobsInfo.CompanyId,
							"fromId",fromId,
							"posId",posId,
						});
						BriraTroHelper.instance.CountUmeng_Event("Job_Apply",new object[]{"jobsId",itJobsJobsInfo.JobsId,"companyId",itJobsJobsInfo.CompanyId});
						JobsLoadInitial.applyJobs(itJobsJobsInfo.JobsId, fromId, posId);
					}
					

				}

			}


				
		}

		/// <summary>
		/// Only reports the success flag and changes no UI.
		/// </summary>
		public bool JobsApplyAddData(ReceiveData data)
		{

			if(data.isSuccess())
			{
				
				
				return true;
			}
			return data.isSuccess();
		}

		
			public void copyConnectContent()
			{
			uiMain tempObj = GameObject.FindObjectOfType<uiMain>();
			// The copy happens only when a uiMain exists and a company record was found. The two
			// events below are reported either way.
			if(tempObj != null && itJobsCompanyInfo != null)
			{
				tempObj.CopyToClipboard(itJobsJobsInfo.JobsId,fromId, posId , itJobsCompanyInfo.ConnectContent);
			}	
			
			BriraTroHelper.instance.CountUmeng_Event("copyJobsCount",new object[]{
				"jobsId",itJobsJobsInfo.JobsId,
				"companyId",itJobsJobsInfo.CompanyId,
				"fromId",fromId,
				"posId",posId,
			});
			BriraTroHelper.instance.CountUmeng_Event("Job_Link_Copy",new object[]{"jobsId",itJobsJobsInfo.JobsId,"companyId",itJobsJobsInfo.CompanyId});	
			
			}
}
