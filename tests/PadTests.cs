using Xunit;

/// <summary>
/// The pad client from its start scene, with the server stand-in answering from
/// stubs/GameServer/replies/pad.json.
/// </summary>
public class PadTests
{
    static void StartScene()
    {
        GameHost.ServerFile("stubs/GameServer/replies/pad.json");
        GameHost.Load("StartGame");
    }

    // Job 1: the start scene loads the tables, logs the device in (army.armyUserLogin) and shows
    // the start button once the reply carries the user.
    [Fact]
    public void StartScene_LogsIn_AndShowsStartButton()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserLogin")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        Assert.Contains("titleLable", GameHost.Print("GameLoadInitial"));
    }

    // Job 1: accepting the privacy notice hides it; the start button then loads every save
    // (army.armyUserDataAll) and goes on to the chapter map.
    [Fact]
    public void StartButton_LoadsSaves_AndOpensChapterMap()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        if (GameHost.Find("privacy/enterButton") != null)
        {
            GameHost.Do("click privacy/enterButton");
            Assert.Null(GameHost.Find("privacy"));
        }
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataAll")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        // 30 stamina of the cap 30 (pad config 18) and the saved 500 gold.
        Assert.Contains("\"30/30\"", GameHost.Print("chooseView/strengthLabel"));
        Assert.Contains("\"500\"", GameHost.Print("chooseView/goldNumText"));
    }

    // Job 1: confirming "reset data" sends army.armyUserDataDel; the loading cover shows until the
    // reply and is hidden by it.
    [Fact]
    public void ResetData_SendsDelete_AndHidesLoadingOnReply()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/resetButton");
        GameHost.Do("click GameLoadInitial/resetViewButton");
        Assert.Null(GameHost.Find("GameLoadInitial/resetView"));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataDel")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find("loadingCon/itGame") == null));
    }

    // Job 1: declining the privacy notice quits the app.
    [Fact]
    public void PrivacyDecline_Quits()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click privacy/cancelButton");
        Assert.True(UnityEngine.EngineHost.QuitRequested);
    }

    // Job 6: the recruit screen (entered as the lottery item does, SceneLoading "HeroRecruit")
    // reveals the next card of the recruit list (hero 4 first), shows its model, saves the new
    // hero (army.armyUserDataSave) and its back button returns to the chapter map.
    [Fact]
    public void Recruit_RevealsHero_SavesIt_AndGoesBack()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        GameHost.Do("send AuxiliaryObj SceneLoading HeroRecruit 1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("HeroRecruitCon/effectbtn") != null, 15));
        GameHost.Do("click HeroRecruitCon/effectbtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("HeroRecruitCon/Canvas1/Child0/hero4(Clone)") != null, 10));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
        GameHost.Do("click HeroRecruitCon/backBtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
    }
}
