using Xunit;

/// <summary>
/// The pad client from its start scene, with the server stand-in answering from
/// stubs/GameServer/replies/pad.json.
/// </summary>
public class PadTests
{
    static void StartScene()
    {
        FreshStart();
        GameHost.ServerFile("stubs/GameServer/replies/pad.json");
        GameHost.Load("StartGame");
    }

    // Each test stands for a new start of the app: the client keeps its saves in static tables
    // (PadGameVariable) that a real start finds empty, and adding a save twice throws.
    static void FreshStart()
    {
        UnityEngine.PlayerPrefs.DeleteKey("privacy");
        PadGameVariable.checkpointIdList.Clear();
        PadGameVariable.checkpointEnterList.Clear();
        PadGameVariable.haveToreceiveMedal.Clear();
        PadGameVariable.heroDataList.Clear();
        PadGameVariable.noviceData.Clear();
        PadGameVariable.choukaInfoData.Clear();
        PadGameVariable.storeInfoData.Clear();
        PadGameVariable.eliminateEnergyList.Clear();
        PadGameVariable.eliminateDataList.Clear();
        PadGameVariable.allClearAllMatchedSweetData.Clear();
    }

    const string Privacy = "GameLoadInitial/itprivacyParent/privacy(Clone)";

    // Job 1: accepting the privacy notice hides it and a second start doesn't show it again; the
    // start button then loads every save (army.armyUserDataAll) and goes on to the chapter map.
    [Fact]
    public void StartButton_LoadsSaves_AndOpensChapterMap()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click " + Privacy + "/enterButton");
        Assert.Null(GameHost.Find(Privacy));
        GameHost.Load("StartGame");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        Assert.Null(GameHost.Find(Privacy));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataAll")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        // 30 stamina of the cap 30 (pad config 18) and the saved 500 gold.
        Assert.Contains("\"30/30\"", GameHost.Print("chooseView/strengthLabel"));
        Assert.Contains("\"500\"", GameHost.Print("chooseView/goldNumText"));
    }

    // Job 1: a load of the saves that the server refuses leaves the start button working: the next
    // press asks again.
    [Fact]
    public void StartButton_AfterAFailedLoad_AsksAgain()
    {
        var replies = (System.Text.Json.Nodes.JsonObject)System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/pad.json")));
        replies["army.armyUserDataAll"] = new System.Text.Json.Nodes.JsonArray(System.Text.Json.Nodes.JsonNode.Parse("{\"code\":101,\"data\":{\"ArmyUserDataList\":[]}}"), replies["army.armyUserDataAll"].DeepClone());
        FreshStart();
        GameHost.Server(replies.ToJsonString());
        GameHost.Load("StartGame");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataAll")));
        GameHost.Run(0.5);
        Assert.Null(GameHost.Find("chooseView"));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
    }

    // Job 1: the reset view shows once "reset data" is pressed; confirming it sends
    // army.armyUserDataDel; the loading cover shows until the reply and is hidden by it, by a
    // refusal (the first reply) as by a success.
    [Fact]
    public void ResetData_SendsDelete_AndHidesLoadingOnReply()
    {
        var replies = (System.Text.Json.Nodes.JsonObject)System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/pad.json")));
        replies["army.armyUserDataDel"] = new System.Text.Json.Nodes.JsonArray(System.Text.Json.Nodes.JsonNode.Parse("{\"code\":101,\"data\":{}}"), System.Text.Json.Nodes.JsonNode.Parse("{\"data\":{}}"));
        FreshStart();
        GameHost.Server(replies.ToJsonString());
        GameHost.Load("StartGame");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        for (int press = 1; press <= 2; press++)
        {
            Assert.Null(GameHost.Find("GameLoadInitial/resetView"));
            GameHost.Do("click GameLoadInitial/resetButton");
            Assert.NotNull(GameHost.Find("GameLoadInitial/resetView"));
            GameHost.Do("click GameLoadInitial/resetViewButton");
            Assert.Null(GameHost.Find("GameLoadInitial/resetView"));
            Assert.True(GameHost.RunUntil(() => GameHost.Requests.FindAll(r => r == "army.armyUserDataDel").Count == press));
            Assert.True(GameHost.RunUntil(() => GameHost.Find("loadingCon/itGame") == null));
        }
    }

    // Job 1: declining the privacy notice quits the app.
    [Fact]
    public void PrivacyDecline_Quits()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click " + Privacy + "/cancelButton");
        Assert.True(UnityEngine.EngineHost.QuitRequested);
    }

    // Job 6: the lottery tab (open once stage 91003 is cleared, pad config 23) charges 100 gold for
    // a recruit and saves the currency; the recruit screen reveals the next card of the recruit
    // list (hero 4 first), shows its model, saves the new hero and its back button returns to the
    // chapter map.
    [Fact]
    public void Recruit_PaysRevealsHero_SavesIt_AndGoesBack()
    {
        ChapterMap(Saves("91001,1,1,1,1,3,5|91002,1,1,0,1,3,5|91003,1,0,0,1,3,5|", "500|10|3|"));
        GameHost.Do("click chooseView/toggle_4");
        Assert.Contains("\"100 金币\"", GameHost.Print("chooseView/chooseGameList3/choujiangitem/itbutton_3"));
        GameHost.Do("click chooseView/chooseGameList3/choujiangitem/itbutton_3");
        Assert.Equal(400, PadGameVariable.gold);
        Assert.True(GameHost.RunUntil(() => GameHost.Find("HeroRecruitCon/effectbtn") != null, 15));
        GameHost.Do("click HeroRecruitCon/effectbtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("HeroRecruitCon/Canvas1/Child0/hero4(Clone)") != null, 10));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.FindAll(r => r == "army.armyUserDataSave").Count >= 3));
        Assert.True(PadGameVariable.heroDataList.ContainsKey(4));
        GameHost.Do("click HeroRecruitCon/backBtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        // The screen's seven-second reveal timer, once back was pressed, reveals and saves no next hero.
        GameHost.Run(8);
        Assert.False(PadGameVariable.heroDataList.ContainsKey(5));
    }

    // Job 6: with less gold than a recruit costs, the lottery shows "not enough gold" and stays.
    [Fact]
    public void Recruit_WithTooLittleGold_IsRefused()
    {
        ChapterMap(Saves("91001,1,1,1,1,3,5|91002,1,1,0,1,3,5|91003,1,0,0,1,3,5|", "60|10|3|"));
        GameHost.Do("click chooseView/toggle_4");
        GameHost.Do("click chooseView/chooseGameList3/choujiangitem/itbutton_3");
        Assert.Contains("\"金币不足\"", GameHost.Print("tipsRoot"));
        Assert.Equal(60, PadGameVariable.gold);
        GameHost.Run(1);
        Assert.NotNull(GameHost.Find("chooseView/chooseGameList3"));
    }

    // The pad replies with other saved stages and currency (gold|material|...).
    static string Saves(string stages, string currency)
    {
        var replies = (System.Text.Json.Nodes.JsonObject)System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/pad.json")));
        var saves = replies["army.armyUserDataAll"]["data"]["ArmyUserDataList"].AsArray();
        saves[0]["valueSet"] = stages;
        saves[2]["valueSet"] = currency;
        return replies.ToJsonString();
    }

    static void ChapterMap(string replies = null)
    {
        FreshStart();
        if (replies == null) GameHost.ServerFile("stubs/GameServer/replies/pad.json"); else GameHost.Server(replies);
        GameHost.Load("StartGame");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        GameHost.Run(0.2);
    }

    const string Tiles = "checkpoint/checkpointItemParent/checkpointItem";

    // Job 2: the chapter map lists the six stages of page 0 (DBInfochapter 91001-91006): the
    // cleared first stage with its three medals, the open second one (its openValue 91001 is
    // cleared) and locked ones, which only give a tip; the second stage's panel shows its name
    // and goals, and entering it sends army.armyOpenArea and loads the battle scene.
    [Fact]
    public void ChapterMap_EntersOpenStage_AndOpensArea()
    {
        ChapterMap();
        Assert.Equal(6, GameHost.Find("checkpoint/checkpointItemParent").transform.childCount);
        Assert.NotNull(GameHost.Find(Tiles + "[0]/setXunZhangList2"));
        Assert.Null(GameHost.Find(Tiles + "[1]/setXunZhangList0"));
        Assert.NotNull(GameHost.Find(Tiles + "[1]/jiantou"));
        Assert.Contains("\"3/3\"", GameHost.Print("chooseView/medalText"));

        GameHost.Do("click " + Tiles + "[2]/selfButton");
        Assert.Contains("\"关卡未开启\"", GameHost.Print("tipsRoot"));
        Assert.Null(GameHost.Find("checkpoint/checkpointEnterGame"));

        GameHost.Do("click " + Tiles + "[1]/selfButton");
        Assert.Contains("\"1-2\"", GameHost.Print("checkpoint/checkpointEnterGame/titleText"));
        Assert.Contains("\"Combo[0/3]\"", GameHost.Print("checkpoint/checkpointEnterGame/startTextList1"));
        GameHost.Do("click checkpoint/checkpointEnterGame/enterButton");
        Assert.Equal(91002, PadGameVariable.checkpointId);
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyOpenArea")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find("BattleManager") != null, 15));
    }

    // Job 2: the right button pages the chapter map to its last page, 9; odd pages take route 1.
    [Fact]
    public void ChapterPages_OddPagesShowRouteOne()
    {
        ChapterMap();
        for (int i = 0; i < 9; i++) GameHost.Do("click checkpoint/righeButton");
        Assert.Null(GameHost.Find("checkpoint/righeButton"));
        Assert.NotNull(GameHost.Find("checkpoint/xianluGameList1"));
        Assert.Null(GameHost.Find("checkpoint/xianluGameList2"));
    }

    // Job 5: the upgrade screen shows hero 1's next level from DBInfocardatt and its cost from
    // DBStrengthen (2 material, 100 gold); upgrading raises the level, takes the cost and saves
    // the heroes and the currency.
    [Fact]
    public void Upgrade_RaisesLevel_TakesCost_AndSaves()
    {
        ChapterMap();
        Assert.True(GameHost.RunUntil(() => GameHost.Print("strengthening/itstrengUpGame/nameText").Contains("\"Hero 1\"")));
        Assert.Contains("\"140\"", GameHost.Print("strengthening/itstrengUpGame/attributteHp"));
        GameHost.Do("click strengthening/itstrengUpGame/upButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("strengthening/itstrengUpGame/levelText").Contains("\"2\"")));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
        Assert.Contains("\"400\"", GameHost.Print("strengthening/goldNum"));
        Assert.Contains("\"400\"", GameHost.Print("chooseView/goldNumText"));
    }

    // Job 7: the chapter medal rewards (DBChapterPrice) show 3 of 3 medals for the first reward;
    // receiving it adds its material (50) and gold (5) and saves them.
    [Fact]
    public void MedalReward_Receive_AddsGold_AndSaves()
    {
        ChapterMap();
        GameHost.Run(0.2);
        GameHost.Do("click checkpoint/medalButton");
        Assert.Contains("\"3/3\"", GameHost.Print("checkpoint/medalrewardGame/priceTypeListParent/medalreward/progressNum"));
        GameHost.Do("click checkpoint/medalrewardGame/priceTypeListParent/medalreward/receive");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("chooseView/goldNumText").Contains("\"505\"")));
        Assert.Equal(60, PadGameVariable.shuliao);
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
    }

    // Job 7: the timed gift (DBPadGift 1 -> DBStoryprice 7) gives 100 gold and 5 stamina, saves
    // them and starts the countdown to the next gift (DBPadGift 2: 60 minutes).
    [Fact]
    public void TimedGift_Claim_AddsGoldAndStamina_AndStartsCountdown()
    {
        ChapterMap();
        GameHost.Do("click giftBag/giftBagButton");
        Assert.Contains("\"金币 x100\"", GameHost.Print("giftBag/priceTypeListParent"));
        GameHost.Do("click giftBag/lingquButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("giftBag/daojishi").Contains("0:59:")));
        Assert.Contains("\"600\"", GameHost.Print("chooseView/goldNumText"));
        Assert.Contains("\"35/30\"", GameHost.Print("chooseView/strengthLabel"));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
    }

    // Job 7: a new account (no saves) gets the first-login story (DBInfostore 1, eject "3|0");
    // tapping it opens the story chained to it (DBInfostore 2, eject "1|1"), and tapping that
    // one closes the popup.
    [Fact]
    public void NewAccount_PlaysChainedStory()
    {
        FreshStart();
        GameHost.ServerFile("stubs/GameServer/replies/pad-new.json");
        GameHost.Load("StartGame");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("tipsRoot/store") != null, 15));
        Assert.Contains("The outpost is under attack", GameHost.Print("tipsRoot/store/des"));
        GameHost.Run(0.1);
        GameHost.Do("click tipsRoot/store/bgbtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot/store/des").Contains("Lead your squad"), 5));
        GameHost.Run(0.1);
        GameHost.Do("click tipsRoot/store/bgbtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("tipsRoot/store") == null, 5));
    }

    const string Piece = "GameManager/normal(Clone)";

    // The map's open stage 91002 with the board drawn from the seed: row 0 reads 0 1 2 5 1 5 and
    // row 1 0 2 0 0 1 2 (colour 0 is hero 1's, 5 the healing orb); one wave, enemy 101.
    static void Battle()
    {
        ChapterMap();
        GameHost.Do("click " + Tiles + "[1]/selfButton");
        GameHost.Do("seed 3");
        GameHost.Do("click checkpoint/checkpointEnterGame/enterButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Piece + "[29]") != null && PadGameVariable.isTheBattle, 15));
    }

    // Job 3: an orb only pressed and let go keeps the turn; a drag of orb (0,0) onto (1,1) swaps
    // them and lines up four of hero 1's colour in row 1, which are cleared (one group of 4, bead
    // type 1), the column falls and is refilled; hero 1 attacks (the enemy loses health), the
    // enemy answers (the team loses health) and the board goes back to the player.
    [Fact]
    public void Battle_Turn_HeroAttacks_EnemyAnswers()
    {
        Battle();
        UnitStats enemy = UnityEngine.GameObject.FindGameObjectWithTag("EnemyUnit").GetComponent<UnitStats>();
        Assert.Equal(120, enemy.health);
        GameHost.Do("drag " + Piece + "[4] " + Piece + "[4]");
        Assert.True(PadGameVariable.isTheBattle);
        Assert.Equal(0, PadGameVariable.roundCount);

        GameHost.Do("drag " + Piece + "[0] " + Piece + "[7]");
        Assert.False(PadGameVariable.isTheBattle);
        Assert.True(GameHost.RunUntil(() => PadGameVariable.eliminateDataList.Count > 0, 5));
        Assert.Equal(1, PadGameVariable.eliminateDataList[0].TypeId);
        Assert.Equal(4, PadGameVariable.eliminateDataList[0].ComboNum);
        Assert.True(GameHost.RunUntil(() => enemy.health < 120, 10));
        Assert.True(GameHost.RunUntil(() => PadGameVariable.health < 360, 10));
        Assert.True(GameHost.RunUntil(() => PadGameVariable.isTheBattle, 10));
        Assert.Equal(1, PadGameVariable.roundCount);
        Assert.Contains("回合:1", GameHost.Print("gameManagerUI/turnNumText"));
        GameManager gm = GameManager.Instance;
        for (int x = 0; x < 6; x++)
            for (int y = 0; y < 5; y++)
                Assert.Equal(GameManager.SweetsType.NORMAL, gm.Sweets[x, y].Type);
    }

    // Jobs 3 and 4: two moves clear the wave (the second one a line of the refilled orbs); the
    // results show the stage, its goals and rewards and the spent stamina point; going back
    // records the stage as cleared with its stars, saves it, adds the gold reward and returns to
    // the chapter map, where the stage shows its medals.
    [Fact]
    public void WonBattle_RecordsStars_AndReturnsToMap()
    {
        Battle();
        GameHost.Do("drag " + Piece + "[0] " + Piece + "[7]");
        Assert.True(GameHost.RunUntil(() => PadGameVariable.isTheBattle, 15));
        GameHost.Do("drag GameManager/------------------0[1] GameManager/------------------0[2]");
        const string Results = "gameManagerUI/settlementViewGame";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Results + "/nameNumText") != null
            && GameHost.Print(Results + "/nameNumText").Contains("\"1-2\""), 15));
        Assert.Equal(29, PadGameVariable.strengNum);
        // The rewards come last; the back button takes them half a second after they show.
        Assert.True(GameHost.RunUntil(() => GameHost.Print(Results + "/jingliGame").Contains("\"金币 x10\""), 10));
        Assert.Contains("\"Win\"", GameHost.Print(Results + "/startTextList0"));
        GameHost.Run(1.5);
        GameHost.Do("click " + Results + "/backButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        WW.checkpointData cleared = PadGameVariable.checkpointIdList[91002];
        Assert.Equal(1, cleared.Star_1);
        Assert.Contains("\"510\"", GameHost.Print("chooseView/goldNumText"));
        Assert.Contains("\"29/30\"", GameHost.Print("chooseView/strengthLabel"));
        Assert.NotNull(GameHost.Find(Tiles + "[1]/setXunZhangList0"));
        Assert.NotNull(GameHost.Find(Tiles + "[2]/jiantou"));
    }

    // Jobs 3 and 4 on stage 1-4 (open once 91003 is cleared), which has two waves: enemy 101, then
    // 102 and 101. Each move is seeded, so its refill meets the same board. Only the heroes whose
    // colour a move lines up attack on it: hero 1 alone takes 75 with a second group (the healing
    // orbs) and 60 without; a move that lines up nothing makes no hero attack, and the enemy still
    // answers. After wave 1 falls the map scrolls to wave 2, which takes moves until the stage is
    // won; no group reached 5 orbs, so the results and the map give no third star.
    [Fact]
    public void TwoWaves_OnlyMatchedHeroesAttack_WaveTwoPlays_NoStar3BelowCount()
    {
        ChapterMap(Saves("91001,1,1,1,1,3,5|91002,1,1,0,1,3,5|91003,1,0,0,1,3,5|", "500|10|3|"));
        GameHost.Do("click " + Tiles + "[3]/selfButton");
        GameHost.Do("seed 5");
        GameHost.Do("click checkpoint/checkpointEnterGame/enterButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Piece + "[29]") != null && PadGameVariable.isTheBattle, 15));
        UnitStats enemy = Enemy(101);

        Move(1, 4, 0, 2, 0);
        Assert.Equal(45, enemy.health);
        float team = PadGameVariable.health;
        Assert.True(team < 360);
        Move(2, 0, 0, 3, 0);
        Assert.Equal(45, enemy.health);
        Assert.True(PadGameVariable.health < team);
        Assert.Equal(2, PadGameVariable.roundCount);

        Move(3, 1, 0, 5, 0);
        Assert.Equal(200, Enemy(102).health);
        Assert.Equal(120, Enemy(101).health);
        Move(4, 2, 0, 2, 1);
        Assert.Null(Enemy(102));
        Assert.Equal(120, Enemy(101).health);
        Move(5, 0, 0, 3, 0);
        Assert.Equal(60, Enemy(101).health);
        Move(6, 1, 1, 2, 1);

        const string Results = "gameManagerUI/settlementViewGame";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Results + "/startTextList2") != null
            && GameHost.Print(Results + "/startTextList2").Contains("Turns["), 15));
        Assert.Contains("\"Turns[3/5]\"", GameHost.Print(Results + "/startTextList2"));
        Assert.True(GameHost.RunUntil(() => GameHost.Print(Results + "/jingliGame").Contains("\"金币 x20\""), 10));
        GameHost.Run(1.5);
        GameHost.Do("click " + Results + "/backButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        Assert.Equal(0, PadGameVariable.checkpointIdList[91004].Star_3);
        Assert.NotNull(GameHost.Find(Tiles + "[3]/setXunZhangList0"));
        Assert.Null(GameHost.Find(Tiles + "[3]/setXunZhangList1"));
    }

    // The living enemy of that id, or null.
    static UnitStats Enemy(int id)
    {
        foreach (UnityEngine.GameObject e in UnityEngine.GameObject.FindGameObjectsWithTag("EnemyUnit"))
            if (e.GetComponent<UnitStats>().heroId == id) return e.GetComponent<UnitStats>();
        return null;
    }

    // Seeds the refill and drags the orb of cell (x1,y1) (x from the left, y from the top row) onto
    // cell (x2,y2); then waits until the board takes moves again (or the battle is over) and the
    // enemy's hits and the camera's shake are done.
    static void Move(int seed, int x1, int y1, int x2, int y2)
    {
        GameHost.Do("seed " + seed);
        GameHost.Do("drag " + Cell(x1, y1) + " " + Cell(x2, y2));
        Assert.True(GameHost.RunUntil(() => PadGameVariable.gameOver
            || PadGameVariable.isTheBattle && !BattleTurnSystem._instance.isMapRunning, 20));
        GameHost.Run(1);
    }

    // The player's path of the orb in that cell: Name[n], the n-th active orb of its name.
    static string Cell(int x, int y)
    {
        UnityEngine.GameObject orb = GameManager.Instance.Sweets[x, y].gameObject;
        UnityEngine.Transform board = orb.transform.parent;
        int n = 0;
        for (int i = 0; board.GetChild(i).gameObject != orb; i++)
            if (board.GetChild(i).name == orb.name && board.GetChild(i).gameObject.activeInHierarchy) n++;
        return "GameManager/" + orb.name + "[" + n + "]";
    }

    // Job 8, the tutorial of a new account: the first stage (91001) lays the board out from
    // DBEmbattle 1 and expects the orb of cell 4 to be moved onto cell 3 (DBNew 1, "4|3"); entering
    // it saves tutorial steps 1 and 2. Another move puts the board back and lets the player try
    // again; the expected move counts the step and clears the line it makes.
    [Fact]
    public void Tutorial_WrongMoveRestores_ExpectedMoveCounts()
    {
        FreshStart();
        GameHost.ServerFile("stubs/GameServer/replies/pad-new.json");
        GameHost.Load("StartGame");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("tipsRoot/store") != null, 15));
        GameHost.Run(0.1);
        GameHost.Do("click tipsRoot/store/bgbtn");
        GameHost.Run(0.1);
        GameHost.Do("click tipsRoot/store/bgbtn");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("tipsRoot/store") == null, 5));
        Assert.NotNull(GameHost.Find("checkpoint/noviceViewGame"));
        GameHost.Do("click " + Tiles + "[0]/selfButton");
        GameHost.Do("click checkpoint/checkpointEnterGame/enterButton");
        Assert.Equal(2, padnovice.havaNoviceType(2));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Piece + "[29]") != null, 15));
        Assert.False(PadGameVariable.isTheBattle);
        Assert.True(GameHost.RunUntil(() => PadGameVariable.isTheBattle, 15));
        GameManager gm = GameManager.Instance;
        string before = Colours(gm);
        Assert.StartsWith("001023", before);

        GameHost.Do("drag " + Piece + "[0] " + Piece + "[6]");
        Assert.Equal(before, Colours(gm));
        Assert.True(PadGameVariable.isTheBattle);
        Assert.Equal(1, padnovice.padnoviceCount);

        GameHost.Do("drag " + Piece + "[3] " + Piece + "[2]");
        Assert.Equal(2, padnovice.padnoviceCount);
        Assert.True(GameHost.RunUntil(() => PadGameVariable.eliminateDataList.Count > 0, 5));
        Assert.Equal(1, PadGameVariable.eliminateDataList[0].TypeId);
    }

    static string Colours(GameManager gm)
    {
        string s = "";
        for (int y = 0; y < 5; y++)
            for (int x = 0; x < 6; x++)
                s += (int)gm.Sweets[x, y].ColoredComponent.Color;
        return s;
    }

    // Stamina (strengthMgr): below the cap (pad config 18) one point comes back every pad config
    // 19 minutes (6), also while the game was closed: 10 saved 15 minutes ago show as 12 on the
    // map, with the next point 3 minutes away, and the new count is saved.
    [Fact]
    public void Stamina_ComesBackWhileAway()
    {
        var replies = (System.Text.Json.Nodes.JsonObject)System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/pad.json")));
        var saves = replies["army.armyUserDataAll"]["data"]["ArmyUserDataList"].AsArray();
        saves[4]["valueSet"] = "10";
        // 15 minutes ago, midway between two and three 6-minute points: the next point comes in 3 minutes.
        saves.Add(System.Text.Json.Nodes.JsonNode.Parse("{\"keySet\":\"huifutimeNum\",\"valueSet\":\"" + (System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 15 * 60) + "\"}"));
        ChapterMap(replies.ToJsonString());
        Assert.Contains("\"12/30\"", GameHost.Print("chooseView/strengthLabel"));
        Assert.True(GameHost.RunUntil(() => GameHost.Print("chooseView/daojishi").Contains(":")));
        Assert.Matches("\"2:5[0-9]\"", GameHost.Print("chooseView/daojishi"));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
    }
}
