/*
 * Handles server replies for the jobs screens, and each method returns the reply's isSuccess()
 * result, so a failed reply changes nothing and reports false. On success most handlers pull one
 * named field out of the reply data with UtilJson, log it, and pass it to a JobsLoadInitial method
 * that adds, replaces or removes entries in the job, company, application, favorite, tip or
 * user-explain data. The handlers that change applications or favorites then find any live views
 * with FindObjectOfType and refresh them, after the data has changed, before showing a tip.
 * Several handlers only report success.
 */
using System;
using UnityEngine;
using LitJson;
using DG.Tweening;

	namespace WW
	{
	public class JobsCommandHandler : IJsonCommandHandler
    {
        /// <summary>
        /// Success loads the "companyList" array in one call; on failure the reply data is not read
        /// at all.
        /// </summary>
        public bool companyInfoGet(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData data = UtilJson.getData(receiveData.Data, "companyList");
                Log.warn("companyList " + data);
                JobsLoadInitial.JobsCompanyListAddByArray(data);
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// Same shape as companyInfoGet, but for the "jobsList" array of job entries.
        /// </summary>
        public bool getJobsList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData data = UtilJson.getData(receiveData.Data, "jobsList");
                Log.warn("jobsList " + data);
                JobsLoadInitial.JobsJobsInfoListAddByArray(data);
            }
            return receiveData.isSuccess();
        }
		/// <summary>
		/// Reports only whether the login reply succeeded; no user data is read here.
		/// </summary>
		public bool userLogin(JsonReceiveData receiveData)
		{
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }

        public bool userExplainInfoGet(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The reply holds a single "jobsUserExplain" object rather than an array, so it
                // goes through the BySingle loader.
                JsonData data = UtilJson.getData(receiveData.Data, "jobsUserExplain");
                Log.warn("jobsUserExplain " + data);
                JobsLoadInitial.jobsUserExplainBySingle(data);
            }
            return receiveData.isSuccess();
        }
        public bool userExpainInfoAdd(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Stores the returned "jobsUserExplain" the same way userExplainInfoGet does, then
                // re-runs init() on the scene's initUserExplain once the data is updated, and
                // shows a success tip.
                JsonData data = UtilJson.getData(receiveData.Data, "jobsUserExplain");
                Log.warn("jobsUserExplain " + data);
                JobsLoadInitial.jobsUserExplainBySingle(data);
                UnityEngine.Object.FindObjectOfType<initUserExplain>().init();
                UtilTips.showTips("简历保存成功", true);
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 添加投递信息
        /// </summary>
        public bool JobsApplyAdd(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The "jobsApply" object is the single new application, so it is added with the
                // BySingle loader rather than replacing the whole list.
                JsonData data = UtilJson.getData(receiveData.Data, "jobsApply");
                Log.warn("JobsApplyAdd " + data);
                JobsLoadInitial.JobsApplyInfoListAddBySingle(data);
                initShowJobsInfo jobbarscrollbar = UnityEngine.Object.FindObjectOfType<initShowJobsInfo>();
                // FindObjectOfType returns null when no initShowJobsInfo is active; then only the
                // data and the tip change.
                if (jobbarscrollbar != null)
                {
                    jobbarscrollbar.changeSendJobsButton();
                }
                UtilTips.showTips("投递成功，请主动添加公司联系QQ或微信", true);
                
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 删除投递信息
        /// </summary>
        public bool JobsApplyDel(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // The reply carries only the removed application's id as a long, not the entry
                // itself, so removal is by id.
                long data = UtilJson.getLong(receiveData.Data, "jobsApplyDelId");
                Log.warn("jobsApplyDelId " + data);
                JobsLoadInitial.JobsApplyInfoListDelByID(data);
                initShowJobsInfo jobbarscrollbar = UnityEngine.Object.FindObjectOfType<initShowJobsInfo>();
                if (jobbarscrollbar != null)
                {
                    jobbarscrollbar.changeSendJobsButton();
                }
                //更新职位信息整个界面
                initShowJobsList initshowjobslist = UnityEngine.Object.FindObjectOfType<initShowJobsList>();
                // The full job list is rebuilt with gogoInit, unlike JobsApplyAdd, which only
                // refreshes the detail view's button.
                if (initshowjobslist != null)
                {
                    initshowjobslist.gogoInit();
                }
                UtilTips.showTips("取消投递", true);
            }
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 获取投递信息
        /// </summary>
        public bool jobsApplyList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Loads the whole "jobsApplyList" array, the counterpart of the single entry
                // JobsApplyAdd receives.
                JsonData data = UtilJson.getData(receiveData.Data, "jobsApplyList");
                Log.warn("jobsApplyList " + data);
                JobsLoadInitial.JobsApplyInfoListAddByArray(data);
            }
            return receiveData.isSuccess();
        }
        public bool jobsFavoriteList(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData data = UtilJson.getData(receiveData.Data, "jobsFavoriteList");
                Log.warn("jobsFavoriteList " + data);
                JobsLoadInitial.JobsFavoriteInfoListAddByArray(data);
            }
            return receiveData.isSuccess();
        }
        public bool jobsFavoriteAdd(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Adds one "jobsFavorite" entry; unlike jobsFavoriteDel, no view is refreshed
                // here, only the tip is shown.
                JsonData data = UtilJson.getData(receiveData.Data, "jobsFavorite");
                Log.warn("jobsFavorite " + data);
                JobsLoadInitial.JobsFavoriteInfoListAddBySingle(data);
                UtilTips.showTips("收藏成功", true);
            }
            return receiveData.isSuccess();
        }
        public bool jobsFavoriteDel(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // As with JobsApplyDel only the id comes back; after removal the detail view's
                // favorite button is refreshed with changeFavoriteButton instead of the apply
                // button.
                long data = UtilJson.getLong(receiveData.Data, "jobsFavoriteDelId");
                Log.warn("jobsFavoriteDelId " + data);
                JobsLoadInitial.JobsFavoriteInfoListDelByID(data);
                initShowJobsInfo jobbarscrollbar = UnityEngine.Object.FindObjectOfType<initShowJobsInfo>();
                if (jobbarscrollbar != null)
                {
                    jobbarscrollbar.changeFavoriteButton();
                }
                //更新职位信息整个界面
                initShowJobsList initshowjobslist = UnityEngine.Object.FindObjectOfType<initShowJobsList>();
                if (initshowjobslist != null)
                {
                    initshowjobslist.gogoInit();
                }
                UtilTips.showTips("取消收藏", true);
            }
            return receiveData.isSuccess();
        }
        public bool userOpinionAdd(JsonReceiveData receiveData)
        {
            // This handler, JobsCustomerSelect, viewJobs and the later verification-code,
            // favoJobs, applyJobs and copyJobs handlers read no reply data and change no client
            // state; the caller only learns success or failure.
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }
        public bool JobsCustomerSelect(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }
        public bool viewJobs(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }
        public bool JobsTipsSelectAll(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                // Tips arrive as one "jobsTipsAll" array and are added to the store before the
                // banner is looked up and redrawn.
                JobsLoadInitial.JobsTipsInfoListAddByArray(UtilJson.getData(receiveData.Data, "jobsTipsAll"));
                // The home banner shows the tips as they arrive, as the job list does.
                initJobsTips jobsTips = UnityEngine.Object.FindObjectOfType<initJobsTips>();
                if (jobsTips != null)
                {
                    jobsTips.init();
                }
            }
            return receiveData.isSuccess();
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        public bool SMSGetVCode(JsonReceiveData receiveData)
        {
            // Requesting a verification code changes no client state; only the success flag is
            // returned.
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }
        /// <summary>
        /// 检测 验证码
        /// </summary>
        public bool SMSCheckVCode(JsonReceiveData receiveData)
        {
            // Checking the code likewise returns just the success flag, so any follow-up depends
            // on the caller.
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }

        public bool favoJobs(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }

        public bool applyJobs(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }

        public bool copyJobs(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }
    }
}
