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

    static void ChapterMap()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        GameHost.Do("click GameLoadInitial/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
    }

    // Job 2: the chapter map lists the six stages of page 0 (DBInfochapter 91001-91006): the
    // cleared first stage, the open second one (its openValue 91001 is cleared) and locked ones;
    // opening the second stage's panel shows its name and goals, and entering it sends
    // army.armyOpenArea and loads the battle scene. The lists the editor fills (route layouts,
    // the six stage tiles with their medals, goal texts and stars) are given here.
    [Fact]
    public void ChapterMap_EntersOpenStage_AndOpensArea()
    {
        ChapterMap();
        checkpoint map = UnityEngine.Object.FindObjectOfType<checkpoint>();
        map.xianluGameList = Blanks(map.gameObject, "xianlu", 3);
        checkpointEnter enter = map.checkpointEnterGame.AddComponent<checkpointEnter>();
        enter.startTextList = Blanks(enter.gameObject, "startText", 3).ConvertAll(g => g.AddComponent<UnityEngine.UI.Text>());
        enter.startImageList = Blanks(enter.gameObject, "startImage", 3).ConvertAll(g => g.AddComponent<UnityEngine.UI.Image>());
        enter.statNumGameList = Blanks(enter.gameObject, "statNum", 3);
        for (int i = 0; i < 6; i++)
        {
            UnityEngine.GameObject item = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("Prefab/ui/checkpointItem"));
            checkpointItem tile = item.AddComponent<checkpointItem>();
            tile.setXunZhangList = Blanks(item, "medal", 3).ConvertAll(g => g.AddComponent<UnityEngine.UI.Image>());
            map.itemGameList.Add(item);
        }
        GameHost.Do("send checkpoint init 0");
        UnityEngine.Transform items = GameHost.Find("checkpoint/checkpointItemParent").transform;
        Assert.Equal(6, items.childCount);
        Assert.Equal(3, items.GetChild(0).GetComponent<checkpointItem>().checkpointStateEnum);
        Assert.Equal(2, items.GetChild(1).GetComponent<checkpointItem>().checkpointStateEnum);
        Assert.Equal(1, items.GetChild(2).GetComponent<checkpointItem>().checkpointStateEnum);

        GameHost.Run(0.1);
        Player.Program.Click(items.GetChild(1).Find("selfButton").gameObject);
        Assert.Contains("\"1-2\"", GameHost.Print("checkpoint/checkpointEnterGame/titleText"));
        GameHost.Run(0.1);
        GameHost.Do("click checkpoint/checkpointEnterGame/enterButton");
        Assert.Equal(91002, PadGameVariable.checkpointId);
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyOpenArea")));
        Assert.True(GameHost.RunUntil(() => GameHost.Find("BattleManager") != null, 15));
    }

    static System.Collections.Generic.List<UnityEngine.GameObject> Blanks(UnityEngine.GameObject parent, string name, int count)
    {
        var list = new System.Collections.Generic.List<UnityEngine.GameObject>();
        for (int i = 0; i < count; i++)
        {
            UnityEngine.GameObject go = new UnityEngine.GameObject(name + i);
            go.transform.SetParent(parent.transform, false);
            list.Add(go);
        }
        return list;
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
    // receiving it adds its gold and saves the received medal.
    [Fact]
    public void MedalReward_Receive_AddsGold_AndSaves()
    {
        ChapterMap();
        GameHost.Run(0.2);
        GameHost.Do("click checkpoint/medalButton");
        Assert.Contains("\"3/3\"", GameHost.Print("checkpoint/medalrewardGame/priceTypeListParent/medalreward/progressNum"));
        GameHost.Do("click checkpoint/medalrewardGame/priceTypeListParent/medalreward/receive");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("chooseView/goldNumText").Contains("\"555\"")));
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

    // Job 4: a won battle (BattleTurnSystem.endGame(1)) shows the results of stage 91002; going
    // back records the stage as cleared with its stars (win, and the round goal [rounds <= 3]),
    // saves it and returns to the chapter map. The goal texts and medal lists are the editor's
    // data, given here.
    [Fact]
    public void WonBattle_RecordsStars_AndReturnsToMap()
    {
        ChapterMap();
        PadGameVariable.checkpointId = 91002;
        GameHost.Do("send AuxiliaryObj SceneLoading gameInit 1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("BattleManager") != null, 15));
        GameHost.Run(0.2);
        settlementView results = UnityEngine.Object.FindObjectOfType<settlementView>();
        results.startTextList = Blanks(results.gameObject, "startText", 3).ConvertAll(g => g.AddComponent<UnityEngine.UI.Text>());
        results.startImageList = Blanks(results.gameObject, "startImage", 3).ConvertAll(g => g.AddComponent<UnityEngine.UI.Image>());
        results.xunzhangList = Blanks(results.gameObject, "xunzhang", 3);
        GameHost.Do("send BattleManager endGame 1");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("settlementView/nameNumText").Contains("\"1-2\""), 10));
        GameHost.Run(5);
        GameHost.Do("click settlementView/backButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("chooseView") != null, 15));
        WW.checkpointData cleared = PadGameVariable.checkpointIdList[91002];
        Assert.Equal(1, cleared.Star_1);
        Assert.Equal(1, cleared.Star_2);
        Assert.Equal(0, cleared.Star_3);
    }

    // Job 4: a lost battle (BattleTurnSystem.endGame(2)) opens the results a second later: the
    // stamina point is spent and saved, and the revive offer shows its gold price (pad config 24)
    // and the player's gold; "continue" takes the ad revive, which waits on an ad that never plays
    // here, so the offer stays.
    [Fact]
    public void LostBattle_SpendsStamina_AndOffersRevive()
    {
        ChapterMap();
        GameHost.Do("send AuxiliaryObj SceneLoading gameInit 1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("BattleManager") != null, 15));
        GameHost.Do("send BattleManager endGame 2");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("settlementView/failure") != null
            && GameHost.Print("settlementView/goldNum").Contains("\"100\""), 10));
        Assert.Contains("you have 500", GameHost.Print("settlementView/youhaveNeed"));
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
        GameHost.Do("click settlementView/ContinueButton");
        GameHost.Run(0.5);
        Assert.NotNull(GameHost.Find("settlementView/failure"));
    }

    // Job 3: entering stage 91004 loads the battle (heroes 1-3 against enemy 101); a drag swaps
    // two orbs and lines up three of hero 1's colour, which are cleared (one group of 3, bead
    // type 1) and refilled; hero 1 attacks (the enemy loses health), the enemy answers (the team
    // loses health) and the board goes back to the player. The board's sweet prefabs and the
    // battle screen's lists are the editor's data, given here.
    [Fact]
    public void Battle_Turn_HeroAttacks_EnemyAnswers()
    {
        ChapterMap();
        PadGameVariable.checkpointId = 91004;
        GameHost.Do("send AuxiliaryObj SceneLoading gameInit 1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("BattleManager") != null, 15));
        GameHost.Run(0.2);
        gameManagerUI ui = gameManagerUI._instance;
        ui.hongdian = Blanks(ui.gameObject, "hongdian", 5);
        ui.headImageFillList = Blanks(ui.gameObject, "headImageFill", 5).ConvertAll(g => g.AddComponent<UnityEngine.UI.Image>());
        ui.skill_murphyList = Blanks(ui.gameObject, "skill_murphy", 5);
        ui.skill_murphyGameList = Blanks(ui.gameObject, "skill_murphyGame", 5);
        ui.roundCountTextList = Blanks(ui.gameObject, "roundCountText", 3);
        GameHost.Do("send gameManagerUI initBloodFill");
        Assert.Equal(360, PadGameVariable.maxHp);
        GameManager gm = GameManager.Instance;
        GiveSweetPrefabs(gm);
        GameHost.Do("send GameManager StartInit");
        Assert.True(AllNormal(gm));
        int[] row = { 0, 0, 1, 0, 2, 3 };
        for (int y = 0; y < 5; y++)
            for (int x = 0; x < 6; x++)
                gm.Sweets[x, y].ColoredComponent.SetColor((ColorSweet.ColorType)(y == 0 ? row[x] : ((x / 2 + y) % 2 == 0 ? 4 : 5)));
        UnitStats enemy = UnityEngine.GameObject.FindGameObjectWithTag("EnemyUnit").GetComponent<UnitStats>();
        Assert.Equal(120, enemy.health);

        // A fixed draw for the refill, so that the new orbs make no second line (whose combo label
        // needs the main camera the scene table has no tag for).
        UnityEngine.Random.InitState(5);
        Player.Program.Drag(gm.Sweets[3, 0].gameObject, gm.Sweets[2, 0].gameObject);

        Assert.False(PadGameVariable.isTheBattle);
        Assert.True(GameHost.RunUntil(() => PadGameVariable.eliminateDataList.Count > 0, 5));
        Assert.Equal(1, PadGameVariable.eliminateDataList[0].TypeId);
        Assert.Equal(3, PadGameVariable.eliminateDataList[0].ComboNum);
        Assert.True(GameHost.RunUntil(() => enemy.health < 120, 10));
        Assert.True(GameHost.RunUntil(() => PadGameVariable.health < 360, 10));
        Assert.True(GameHost.RunUntil(() => PadGameVariable.isTheBattle, 10));
        Assert.Equal(1, PadGameVariable.roundCount);
        Assert.True(AllNormal(gm));
    }

    // Job 3: an orb only pressed and let go goes back to its cell and does not end the turn.
    [Fact]
    public void Board_PressWithoutMove_KeepsTurn()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        WW.padGameData.initHeroDataListNet("");
        PadGameVariable.checkpointId = 91004;
        GameManager gm = Board();
        PadGameVariable.isTheBattle = true;
        GameSweet sweet = gm.Sweets[1, 1];
        Player.Program.Drag(sweet.gameObject, sweet.gameObject);
        Assert.True(PadGameVariable.isTheBattle);
        Assert.False(PadGameVariable.DragAndDrop);
        Assert.Equal(1, sweet.X);
    }

    // Job 8, the tutorial's expected moves: the third tutorial stage (91003) lays the board out
    // from DBEmbattle 3 and expects the orb of cell 4 to be moved onto cell 3 (DBNew 4, "4|3").
    // Another move puts the board back and lets the player try again; the expected move counts
    // the step and clears the line it makes.
    [Fact]
    public void Tutorial_WrongMoveRestores_ExpectedMoveCounts()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        WW.padGameData.initHeroDataListNet("");
        padnovice.readlocalNoviceDataNet("");
        PadGameVariable.checkpointId = 91003;
        UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("noviceView")).AddComponent<noviceView>();
        GameManager gm = Board();
        Assert.Equal(1, padnovice.padnoviceCount);
        string before = Colours(gm);
        Assert.StartsWith("001023", before);

        Player.Program.Drag(gm.Sweets[3, 1].gameObject, gm.Sweets[4, 1].gameObject);
        Assert.Equal(before, Colours(gm));
        Assert.True(PadGameVariable.isTheBattle);
        Assert.Equal(1, padnovice.padnoviceCount);

        PadGameVariable.eliminateDataList.Clear();
        // A fixed draw for the refill, so that the new orbs make no second line (whose combo label
        // needs the main camera the scene table has no tag for).
        UnityEngine.Random.InitState(5);
        Player.Program.Drag(gm.Sweets[3, 0].gameObject, gm.Sweets[2, 0].gameObject);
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
    // 19 minutes (6), also while the game was closed; the rest carries on in miaoTime and the
    // count is saved.
    [Fact]
    public void Stamina_ComesBackWhileAway()
    {
        StartScene();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("GameLoadInitial/button") != null));
        strengthMgr mgr = UnityEngine.Object.FindObjectOfType<strengthMgr>();
        PadGameVariable.strengNumStr = "10";
        PadGameVariable.huifutimeNumStr = (GameVariable.getServerCurrentDate() - 13 * 60).ToString();
        mgr.init();
        Assert.Equal(12, PadGameVariable.strengNum);
        Assert.InRange(mgr.miaoTime, 59, 61);
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("army.armyUserDataSave")));
    }

    // The battle scene's board data: the EMPTY and NORMAL sweet prefabs and the grid size the
    // editor gives GameManager.
    static GameManager Board()
    {
        UnityEngine.GameObject go = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<UnityEngine.GameObject>("GameManager"));
        go.name = "GameManager";
        GameManager gm = go.AddComponent<GameManager>();
        GiveSweetPrefabs(gm);
        GameHost.Run(0.1);
        Assert.True(AllNormal(gm));
        return gm;
    }

    static void GiveSweetPrefabs(GameManager gm)
    {
        UnityEngine.GameObject empty = UnityEngine.Resources.Load<UnityEngine.GameObject>("Prefab/sweet/empty");
        empty.AddComponent<GameSweet>();
        UnityEngine.GameObject normal = UnityEngine.Resources.Load<UnityEngine.GameObject>("Prefab/sweet/normal");
        normal.AddComponent<UnityEngine.SpriteRenderer>();
        normal.AddComponent<GameSweet>();
        normal.AddComponent<MovedSweet>();
        normal.AddComponent<ColorSweet>();
        normal.AddComponent<ClearedSweet>();
        gm.xColumn = 6;
        gm.yRow = 5;
        gm.girdSprite = new UnityEngine.Sprite[2];
        gm.sweetPrefabs = new GameManager.SweetPrefab[]
        {
            new GameManager.SweetPrefab { type = GameManager.SweetsType.EMPTY, prefab = empty },
            new GameManager.SweetPrefab { type = GameManager.SweetsType.NORMAL, prefab = normal },
        };
    }

    static bool AllNormal(GameManager gm)
    {
        for (int x = 0; x < 6; x++)
            for (int y = 0; y < 5; y++)
                if (gm.Sweets[x, y] == null || gm.Sweets[x, y].Type != GameManager.SweetsType.NORMAL) return false;
        return true;
    }
}
