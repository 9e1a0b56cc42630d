using System.Text.Json.Nodes;
using UnityEngine;
using WW;
using Xunit;

/// <summary>
/// The Jobs app (scene "Jobs": JobsLoadInitial + uiMain with Demo) against the server stand-in with
/// stubs/GameServer/replies/jobs.json, driven as the player does ("send" for the buttons the editor
/// joined to a screen's method).
/// </summary>
public class JobsTests
{
    /// <summary>
    /// List items under root are named by position starting at 1000, so "1000" is the first shown
    /// job and "1001" the second.
    /// </summary>
    const string Home = "uiMain/initContent1/jobsList/root/";
    const string Login = "uiMain/openLogin/loginConGob/";

    /// <summary>
    /// Parses the file on every call, so edits one test makes to its reply object never reach
    /// another test.
    /// </summary>
    static JsonObject Replies()
    {
        return (JsonObject)JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/jobs.json")));
    }

    /// <summary>
    /// Starts the app as a fresh process would (its bootstrap runs once per process and its lists
    /// are static), optionally with a saved phone and a filled-in résumé on the server.
    /// </summary>
    static void Start(JsonObject replies = null, bool loggedIn = false)
    {
        replies = replies ?? Replies();
        if (loggedIn)
        {
            // DeepClone is required because a JsonNode that already has a parent cannot be added
            // under a second key; the copied add reply makes the server report a filled-in résumé.
            replies["jobs.userExplainInfoGet"] = replies["jobs.userExpainInfoAdd"].DeepClone();
        }
        // The server starts only on the first call; later calls only replace its replies and reset
        // its list of received requests.
        GameHost.Server(replies.ToJsonString());
        // Clears saved login data left by an earlier test; only loggedIn puts a saved phone and
        // country back.
        PlayerPrefs.DeleteAll();
        if (loggedIn)
        {
            PlayerPrefs.SetString("phone", "13800000000");
            PlayerPrefs.SetString("country", "86");
        }
        // Zeroing getSMSTime ends any SMS cooldown from an earlier test, and the cleared lists let
        // the bootstrap fill them again as on a first start.
        GameVariable.isLoadSQL = false;
        JobsLoadInitial.getSMSTime = 0;
        JobsLoadInitial.JobsCompanyList.Clear();
        JobsLoadInitial.JobsJobsInfoList.Clear();
        JobsLoadInitial.JobsTipsInfoList.Clear();
        JobsLoadInitial.clearUserInfo();
        GameHost.Load("Jobs");
        // Waits until both bootstrap requests have been received, at least one tip or job has
        // arrived, and, when logged in, the résumé has loaded; if 10 seconds pass first, the
        // assert fails.
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("jobs.JobsTipsSelectAll") && GameHost.Requests.Contains("jobs.JobsCustomerSelect")
            && JobsLoadInitial.JobsTipsInfoList.Count + JobsLoadInitial.JobsJobsInfoList.Count > 0 && (!loggedIn || JobsLoadInitial.isUserExpain())));
        // A further 0.3 seconds of frames lets the screens build from the data before the test
        // inspects them.
        GameHost.Run(0.3);
    }

    static string Text(string path)
    {
        // The path must name an object that has a UILabel; the method returns its current text.
        return GameHost.Find(path).GetComponent<UILabel>().text;
    }

    [Fact]
    public void Start_FetchesCompaniesJobsAndTips_AndShowsThem()
    {
        Start();
        Assert.Contains("jobs.companyInfoGet", GameHost.Requests);
        Assert.Contains("jobs.getJobsList", GameHost.Requests);
        // Home: the jobs marked first, the sorted one ahead, with the company from companyInfoGet.
        Assert.Equal("Barista", Text(Home + "1000/jobsName"));
        Assert.Equal("Green Leaf Cafe", Text(Home + "1000/companyName"));
        Assert.Equal("Warehouse packer", Text(Home + "1001/jobsName"));
        Assert.Equal("Online order clerk", Text("uiMain/initContent1/initJobsTips/jobsName"));
        Assert.Null(GameHost.Find("uiMain/initContent1/jobsList/emptyObj"));
    }

    [Fact]
    public void Start_WithNoJobs_ShowsTheEmptyView()
    {
        JsonObject replies = Replies();
        // With an empty jobs list, Start's wait still succeeds because the tips count alone makes
        // the sum greater than 0.
        replies["jobs.getJobsList"] = JsonNode.Parse("{\"data\":{\"jobsList\":[]}}");
        Start(replies);
        Assert.NotNull(GameHost.Find("uiMain/initContent1/jobsList/emptyObj"));
        Assert.Null(GameHost.Find(Home + "1000"));
    }

    [Fact]
    public void JobDetails_WithCompany_AndFavourite()
    {
        Start(loggedIn: true);
        GameHost.Do("click " + Home + "1001");
        Assert.Equal("Warehouse packer", Text("uiMain/jobsInfoGob/jobsName"));
        Assert.Equal("Harbor Logistics", Text("uiMain/jobsInfoGob/CompanyRoot/CompanyPB/companyName"));
        Assert.Equal("800100", Text("uiMain/jobsInfoGob/jobsQQRoot/jobsQQPB/connectContent"));

        GameHost.Do("send uiMain/jobsInfoGob jobsFavorite");
        Assert.True(GameHost.RunUntil(() => Text("uiMain/jobsInfoGob/FavoriteButtonLabel") == "已收藏"));
        Assert.Contains("jobs.jobsFavoriteAdd", GameHost.Requests);

        GameHost.Do("send uiMain/jobsInfoGob close");
        GameHost.Do("click uiMain/initContent4/favoriteBtn");
        Assert.Equal("我的收藏", Text("uiMain/initContent1/openJobsList/jobsList/titleLable"));
        // The favourites list numbers its own items from 1000, so the job that was 1001 on the
        // home list appears at 1000 here.
        Assert.Equal("Warehouse packer", Text("uiMain/initContent1/openJobsList/jobsList/root/1000/jobsName"));
    }

    [Fact]
    public void Login_BySmsCode_ThenFillsTheResume()
    {
        Start();
        GameHost.Do("click uiMain/initJobsAgreement/closeBtn");
        GameHost.Do("click uiMain/loginbtn");
        GameHost.Do("type " + Login + "input_1 13800000000");
        GameHost.Do("click " + Login + "getYanBtn");
        GameHost.Do("send " + Login.TrimEnd('/') + " openAgreement");
        Assert.NotNull(GameHost.Find("uiMain/initJobsAgreement"));
        GameHost.Do("type " + Login + "input_2 1234");
        GameHost.Do("click " + Login + "LoginBtn");
        // Login finishes with the résumé fetch, so that request marks the point where the id and
        // phone label can be checked.
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("jobs.userExplainInfoGet")));
        Assert.Equal(7, JobsLoadInitial.getUserId());
        Assert.Null(GameHost.Find("uiMain/openLogin/loginConGob"));
        Assert.Equal("13800000000", Text("uiMain/numlabel"));
        Assert.Contains("jobs.SMSGetVCode", GameHost.Requests);
        Assert.Contains("jobs.SMSCheckVCode", GameHost.Requests);

        GameHost.Do("click uiMain/initContent4/explainBtn");
        GameHost.Do("type uiMain/initUserExplain/userName LiMing");
        GameHost.Do("type uiMain/initUserExplain/userAge 1998");
        GameHost.Do("send uiMain/initUserExplain sendUserExplain");
        Assert.True(GameHost.RunUntil(() => JobsLoadInitial.isUserExpain()));
        // The school is not typed by the test; it shows only after the save reply has been
        // applied.
        Assert.Equal("City College", Text("uiMain/initUserExplain/userSchool"));
    }

    [Fact]
    public void Apply_ShowsInMessages_AndWithdraws()
    {
        Start(loggedIn: true);
        GameHost.Do("click " + Home + "1001");
        GameHost.Do("send uiMain/jobsInfoGob sendJobsButton");
        Assert.True(GameHost.RunUntil(() => Text("uiMain/jobsInfoGob/SendButtonLabel") == "已投递"));
        GameHost.Do("send uiMain/jobsInfoGob close");

        // The messages page rebuilds its list when shown.
        GameHost.Do("send uiMain/initContent3/jobsList gogoInit");
        Assert.Equal("Warehouse packer", Text("uiMain/initContent3/jobsList/root/1000/jobsName"));
        GameHost.Do("click uiMain/initContent3/jobsList/root/1000/connectButton");
        Assert.Equal("800100", Text("uiMain/connectCompany/connectContent"));

        GameHost.Do("click uiMain/initContent4/applyBtn1");
        // Edit mode is switched on before the item's delete button is clicked.
        GameHost.Do("click uiMain/initContent1/openJobsList/editBtn");
        GameHost.Do("click uiMain/initContent1/openJobsList/jobsList/root/1000/delButton");
        // Removing the item waits for the server round trip, so the test polls until the empty
        // view appears.
        Assert.True(GameHost.RunUntil(() => GameHost.Find("uiMain/initContent1/openJobsList/jobsList/emptyObj") != null));
        Assert.Contains("jobs.JobsApplyDel", GameHost.Requests);
        Assert.Null(GameHost.Find("uiMain/initContent1/openJobsList/jobsList/root/1000"));
    }

    [Fact]
    public void Feedback_CustomerService_About()
    {
        Start(loggedIn: true);
        GameHost.Do("type uiMain/initContent4/opinionInput more night shifts");
        GameHost.Do("click uiMain/initContent4/opinionBtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("jobs.userOpinionAdd")));
        GameHost.Do("click uiMain/initAboutWe/closeBtn");
        GameHost.Do("click uiMain/initContent4/aboutBtn");
        Assert.Equal("800000", Text("uiMain/initAboutWe/customerQQ"));
        Assert.Equal("service@jobsportal.example", Text("uiMain/initAboutWe/customerMail"));
    }

    [Fact]
    public void Favourite_WhenLoggedOut_OpensLoginAndSendsNothing()
    {
        Start();
        // When logged out, the login panel is open at start; closing it first shows that the
        // favourite press is what reopens it.
        GameHost.Do("click " + Login + "closebtn");
        GameHost.Do("click " + Home + "1001");
        GameHost.Do("send uiMain/jobsInfoGob jobsFavorite");
        GameHost.Run(0.5);
        Assert.NotNull(GameHost.Find("uiMain/openLogin/loginConGob"));
        Assert.DoesNotContain("jobs.jobsFavoriteAdd", GameHost.Requests);
    }

    [Fact]
    public void SmsCode_CooldownSurvivesClosingTheLogin()
    {
        Start();
        GameHost.Do("type " + Login + "input_1 13800000000");
        GameHost.Do("click " + Login + "getYanBtn");
        GameHost.Do("click " + Login + "closebtn");
        GameHost.Do("click uiMain/loginbtn");
        // After 1.5 seconds, exactly one code request has been sent, and the reopened panel shows
        // the countdown label where the button used to be.
        GameHost.Run(1.5);
        Assert.Single(GameHost.Requests, s => s == "jobs.SMSGetVCode");
        Assert.Null(GameHost.Find(Login + "getYanBtn"));
        Assert.NotNull(GameHost.Find(Login + "timelabel"));
    }

    [Fact]
    public void WrongSmsCode_KeepsTheLoginOpen()
    {
        JsonObject replies = Replies();
        // Replaces the check reply with one carrying code 201, which the app must treat as a wrong
        // code.
        replies["jobs.SMSCheckVCode"] = JsonNode.Parse("{\"code\":201,\"data\":{}}");
        Start(replies);
        GameHost.Do("type " + Login + "input_1 13800000000");
        GameHost.Do("type " + Login + "input_2 0000");
        GameHost.Do("click " + Login + "LoginBtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("jobs.SMSCheckVCode")));
        GameHost.Run(0.5);
        Assert.NotNull(GameHost.Find("uiMain/openLogin/loginConGob"));
        Assert.DoesNotContain("jobs.userLogin", GameHost.Requests);
        // PlayerPrefs.GetString returns "" for a missing key, so this confirms the phone was never
        // saved after Start cleared it.
        Assert.Equal("", PlayerPrefs.GetString("phone"));
    }
}
