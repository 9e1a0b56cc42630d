/*
 * Runs a match-three bead board in Unity: it lays out background tiles and GameSweet cells in a
 * column-by-row grid, seeds the first colors, swaps beads on player input, then clears matches,
 * drops beads and refills until nothing matches. Awake must run before StartInit, because it reads
 * the fill delays from config and sets the singleton, and StartInit builds the prefab dictionary
 * that CreateNewSweet needs. Color groups are found by a queue-driven flood (LX_ClearALL), which
 * ClearAllMatchedSweet uses one group per call. The AllFill coroutine repeats that pass, moving
 * beads into the lowest holes and dropping new beads in from above the board. Each cleared group
 * is recorded in combVector3List, combLableList and the static PadGameVariable lists, and delayed
 * callbacks read these to animate combo labels and start the next round. The Sweets grid, the
 * pressed/entered pair and those combo lists are the shared state every method reads or rewrites.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using WW;
using Random = UnityEngine.Random;

/// <summary>
/// Board controller reached through the static Instance; the grid is indexed [x, y], with x the
/// column and y the row, and row 0 is the top row on screen.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for each "Combo N" label that ClearAllMatchedSweet creates from the second
    /// cleared group of a move onward.
    /// </summary>
    public GameObject bloodText;

    //需要消除的二维
    List<GameSweet> boomList;
    /// <summary>
    /// Duration of the swap animation passed to MovedComponent.Move; Awake replaces this default
    /// with a config value.
    /// </summary>
    public float fillTime_2 = 0.05f; //交换下降

    /// <summary>
    /// Pause after each drop-and-refill step in AllFill; Awake replaces this default with a config
    /// value.
    /// </summary>
    public float fillTime = 0.13f; //普通下降

    /// <summary>
    /// Pause before each match-clearing pass in AllFill, which spaces out consecutive combo groups;
    /// Awake replaces this default with a config value.
    /// </summary>
    public float fillTime_3 = 0.4f; //普通下降

    /// <summary>
    /// Filled in StartInit from sweetPrefabs; CreateNewSweet and the refill code index it directly,
    /// so a type without an entry throws KeyNotFoundException.
    /// </summary>
    public Dictionary<SweetsType, GameObject> sweetPrefabDict;
    /// <summary>
    /// Inspector-edited type-to-prefab pairs; when two entries share a type, only the first is
    /// used.
    /// </summary>
    public SweetPrefab[] sweetPrefabs;
    public GameObject gridPrefab;

    //精灵
    public Sprite[] girdSprite; //背景的

    /// <summary>
    /// Live board, read and replaced by every matching, clearing and filling method; a cleared cell
    /// holds a fresh EMPTY placeholder, never null, as long as it went through ClearSweet or
    /// CreateNewSweet.
    /// </summary>
    private GameSweet[,] sweets;
    /// <summary>
    /// Set by PressSweet and read by cycleReplace as the bead being dragged; ExchangeSweets_2
    /// resets it and enteredSweet to null after a swap.
    /// </summary>
    private GameSweet pressedSweet;
    private GameSweet enteredSweet;
    /// <summary>
    /// Assigned in Awake, so when two managers exist, the one that awoke last wins.
    /// </summary>
    private static GameManager _instance;

    public int xColumn; //列数
    public int yRow; //行数

    public Text timeText; //时间
    private float gameTime = 60f; //游戏时间

    private bool gameOver; //游戏是否结束

    /// <summary>
    /// Target score; Update moves currentScore toward it one point at a time.
    /// </summary>
    public int playerScore; //玩家得分 的计时器例子
    public Text playerScoreText; //玩家得分 的文本

    /// <summary>
    /// Time gathered since the last displayed-score step; reset to 0 after each step.
    /// </summary>
    private float addScoreTime; //计时器
    /// <summary>
    /// Score shown so far; it trails playerScore and rises at most one point per step of roughly
    /// 0.05 s.
    /// </summary>
    private float currentScore; //大于加分时的值， 小于加分时的值

    public GameObject gameOverPanel; //游戏结束面板
    public Text finalScoreText; //显示最终得分

    /// <summary>
    /// Countdown label for the player's turn; setTurnBasedTime writes it and clears it to an empty
    /// string at zero.
    /// </summary>
    public Text turnBasedTime; //游戏回合时间

    /// <summary>
    /// Radial fill for the turn countdown, set to the fraction of GameSweet.turnTime that remains.
    /// </summary>
    public Image turnBasedTimeImage; // 游戏回合游戏图片

    /// <summary>
    /// Parent of the countdown label and image; it is activated while time remains and hidden at
    /// zero.
    /// </summary>
    public GameObject turnBasedTimeGame; // 父物体，用于计时器 激活与关闭控制

    /// <summary>
    /// Toggled by setGameManMask; AllFill turns it on once the board has settled after a move.
    /// </summary>
    public GameObject gameMask;


    //转珠数据相关

    public List<GameObject> combLableList = new List<GameObject>(); //转珠得分图预制体list

    /// <summary>
    /// One entry per cleared group, so its count is the move's combo count; combLableList holds one
    /// fewer label when eliminateDataList started the move empty, because labels begin at the
    /// second group. Both lists are cleared by the last delayed callback in AllFill.
    /// </summary>
    public List<Vector3> combVector3List = new List<Vector3>(); //消珠vector数据

    /// <summary>
    /// Thirty 0-based color indices, one per cell of a 6 by 5 board, consumed in row-major order by
    /// allFill_3; a board with more than thirty empty cells would index past the end.
    /// </summary>
    private int[] theInitialEliminateList = new int[30]; //初始化预生成 list

    /// <summary>
    /// Static accessor for the board; the setter lets other code replace the instance that Awake
    /// assigned.
    /// </summary>
    public static GameManager Instance
    {
        get { return _instance; }
        set { _instance = value; }
    }

    /// <summary>
    /// Property wrapper over the grid, used by CreateNewSweet, the fill code and outside callers
    /// such as padnovice.
    /// </summary>
    public GameSweet[,] Sweets
    {
        get { return sweets; }
        set { sweets = value; }
    }

    // Use this for initialization
    private void Awake()
    {
        // Awake runs before Start, so the singleton and the fill delays below are in place before
        // StartInit builds the board or any AllFill coroutine waits on them.
        _instance = this;

        turnBasedTime.text = "";
        turnBasedTimeGame.SetActive(false);

        // Fresh lists replace whatever the inspector serialized, so each battle scene starts with
        // no combo data.
        combLableList = new List<GameObject>();
        combVector3List = new List<Vector3>();

        boomList = new List<GameSweet>();

        // Config values are parsed with the invariant culture, so a value such as "0.13" reads the
        // same on devices whose locale uses a comma decimal separator; a malformed value throws
        // FormatException and stops Awake here.
        fillTime = float.Parse(DBPadconfig.Get(14).values, CultureInfo.InvariantCulture);
        fillTime_2 = float.Parse(DBPadconfig.Get(15).values, CultureInfo.InvariantCulture);
        fillTime_3 = float.Parse(DBPadconfig.Get(16).values, CultureInfo.InvariantCulture);
        SoundManager.Instance.PlayAudioEffect(6);
    }

    /// <summary>
    /// Start follows every Awake, so sweetPrefabDict and the fill times are ready when the board is
    /// built.
    /// </summary>
    private void Start()
    {
        // The board is made when the battle scene starts.
        StartInit();
    }

    /// <summary>
    /// Builds the board in a fixed order: prefab map, background tiles, a grid full of EMPTY cells,
    /// the initial color list, then allFill_3, which turns every empty cell into a colored NORMAL
    /// bead.
    /// </summary>
    public void StartInit()
    {
        sweetPrefabDict = new Dictionary<SweetsType, GameObject>();

        // ContainsKey keeps the first prefab for each type and skips later duplicates instead of
        // letting Add throw.
        for (int i = 0; i < sweetPrefabs.Length; i++)
            if (!sweetPrefabDict.ContainsKey(sweetPrefabs[i].type))
                sweetPrefabDict.Add(sweetPrefabs[i].type, sweetPrefabs[i].prefab);

        // Runs across the whole board, column by column, so the background sprites alternate.
        int n = 0;

        //设置底层背景
        for (int i = 0; i < xColumn; i++)
        {
            for (int j = 0; j < yRow; j++)
            {
                var background = Instantiate(gridPrefab);
                background.transform.SetParent(this.transform);
                background.GetComponent<RectTransform>().localPosition = CorrectPositon(i, j);
                // Because n keeps counting from one column to the next, an odd row count gives a
                // checkerboard: with yRow = 5, cell (0,0) has n = 0 and gets girdSprite[1], while
                // cell (1,0) has n = 5 and gets girdSprite[0].
                if (n % 2 == 0)
                {
                    background.GetComponent<SpriteRenderer>().sprite = girdSprite[1];
                }
                else
                {
                    background.GetComponent<SpriteRenderer>().sprite = girdSprite[0];
                }

                n++;
            }
        }


        // The array must exist before CreateNewSweet writes into it; every cell then gets an EMPTY
        // placeholder so that allFill_3 sees the whole board as fillable.
        Sweets = new GameSweet[xColumn, yRow];

        for (int i = 0; i < xColumn; i++)
        {
            for (int j = 0; j < yRow; j++)
            {
                CreateNewSweet(i, j, SweetsType.EMPTY);
            }
        }


        // The color list must be complete before allFill_3 reads it by index.
        setTheInitialEliminDate();
        allFill_3();
    }

    void Update()
    {
        gameTime -= Time.deltaTime;


        //分数显示
        if (addScoreTime <= 0.05f)
        {
            addScoreTime += Time.deltaTime;
        }
        else
        {
            // Advances the displayed score by one whenever more than 0.05 s has built up; for
            // example, going from 0 to a score of 10 takes ten such steps, about half a second.
            if (currentScore < playerScore)
            {
                currentScore++; //分数变化
                addScoreTime = 0;
            }
        }
    }

    //设置回合时间显示
    public void setTurnBasedTime(float secondsLeft)
    {
        // A nonzero value updates and shows the countdown; zero hides it and clears the label.
        if (null != turnBasedTime)
        {
            if (secondsLeft != 0)
            {
                // For example, 3 seconds left with a turnTime of 6 gives a fill of 0.5, and "F0"
                // rounds 2.6 to the text "3".
                turnBasedTimeImage.fillAmount = secondsLeft / GameSweet.turnTime;
                turnBasedTime.text = secondsLeft.ToString("F0");
                turnBasedTimeGame.SetActive(true);
            }
        }

        if (secondsLeft == 0)
        {
            turnBasedTimeGame.SetActive(false);
            turnBasedTime.text = "";
        }
    }

    //跟随转珠位置移动 时间
    public void setTurnBasedTimeVector(Vector3 pointVector)
    {
        if (turnBasedTimeGame != null)
        {
            GameObject.Find("Camera_2").GetComponent<Camera>().WorldToScreenPoint(pointVector);
            // Moves the countdown widget onto the given world position so it follows the dragged
            // bead.
            turnBasedTimeGame.GetComponent<RectTransform>().position = pointVector;
        }
    }

    //设置棋盘定位方法
    public Vector3 CorrectPositon(int x, int y)
    {
        // Converts a grid cell to a local position one unit per cell: x grows to the right from
        // -1.5, and y grows downward from 1.25. For example, cell (2,0) maps to (0.5, 1.25) and
        // cell (0,4) maps to (-1.5, -2.75).
        return new Vector3(-1.5f + x, 1.25f - y);
    }

    //生成原件的方法
    public GameSweet CreateNewSweet(int x, int y, SweetsType type)
    {
        // Instantiates the prefab registered for the type, places it at the cell's local position
        // under this board and stores it in Sweets, overwriting the previous occupant without
        // destroying it; callers that need the old object gone destroy it themselves, as AllFill
        // does with empty placeholders.
        var newSweet = Instantiate(sweetPrefabDict[type]).GetComponent<RectTransform>(); // 方法一

        newSweet.SetParent(gameObject.GetComponent<RectTransform>());
        newSweet.localPosition = CorrectPositon(x, y);

        // Init receives the grid coordinates and this manager, so the new bead knows its own X and
        // Y, which the matching code reads back.
        Sweets[x, y] = newSweet.GetComponent<GameSweet>();
        Sweets[x, y].Init(x, y, this, type);

        return Sweets[x, y];
    }

    //设置初始化消除数据必备
    public void setTheInitialEliminDate()
    {
        // On checkpoints 91001, 91002 and 91003, while the matching padnovice flag is not 2, the
        // board uses a scripted 1-based layout from padnovice and shows masknovice. Every other
        // case rolls random colors and passes them through theInitialEliminDate.
        if (PadGameVariable.checkpointId == 91001)
        {
            if (padnovice.havaNoviceType(6) != 2)
            {
                List<int> noviceAllData = padnovice.noviceAllData(1);
                for (int i = 0; i < 30; i++)
                {
                    // The scripted data is 1-based, so 1 becomes color index 0.
                    theInitialEliminateList[i] = noviceAllData[i] - 1;
                }

                padnovice.padnoviceCount = 1;
                masknovice.SetActive(true);
            }
            else
            {
                for (int i = 0; i < 30; i++)
                {
                    // A random color per cell; theInitialEliminDate then rerolls cells until its
                    // checks pass.
                    theInitialEliminateList[i] = padGameSet.rangeType();
                }

                theInitialEliminDate();
            }
        }
        else if (PadGameVariable.checkpointId == 91002)
        {
            if (padnovice.havaNoviceType(19) != 2)
            {
                List<int> noviceAllData = padnovice.noviceAllData(2);
                for (int i = 0; i < 30; i++)
                {
                    theInitialEliminateList[i] = noviceAllData[i] - 1;
                }

                padnovice.padnoviceCount = 1;
                masknovice.SetActive(true);
            }
            else
            {
                for (int i = 0; i < 30; i++)
                {
                    theInitialEliminateList[i] = padGameSet.rangeType();
                }

                theInitialEliminDate();
            }
        }
        else if (PadGameVariable.checkpointId == 91003)
        {
            if (padnovice.havaNoviceType(21) != 2)
            {
                List<int> noviceAllData = padnovice.noviceAllData(3);
                for (int i = 0; i < 30; i++)
                {
                    theInitialEliminateList[i] = noviceAllData[i] - 1;
                }

                padnovice.padnoviceCount = 1;
                masknovice.SetActive(true);
            }
            else
            {
                for (int i = 0; i < 30; i++)
                {
                    theInitialEliminateList[i] = padGameSet.rangeType();
                }

                theInitialEliminDate();
            }
        }
        else
        {
            for (int i = 0; i < 30; i++)
            {
                theInitialEliminateList[i] = padGameSet.rangeType();
            }

            theInitialEliminDate();
        }


        // Formats the thirty values as six per line for the log; the newline goes after every
        // sixth value, which matches a board six columns wide.
        string strStr = "";

        for (int i = 0; i < theInitialEliminateList.Length; i++)
        {
            if ((i + 1) % 6 == 0)
            {
                strStr = strStr + theInitialEliminateList[i] + "|" + "\n";
            }
            else
            {
                strStr = strStr + theInitialEliminateList[i] + "|";
            }
        }

        Log.log("生成数据" + "\n" + strStr);
    }

    //设置初始化刷怪消除数据
    public void theInitialEliminDate()
    {
        // Each eliminAuxiliary check returns a nonzero index of a cell to reroll, or 0 when it
        // finds nothing. The method rerolls one flagged cell per check and calls itself again, so
        // it ends only when all three checks return 0 for the same list.
        if (eliminAuxiliary.allColorTwo(theInitialEliminateList) != 0 ||
            eliminAuxiliary.colorTwoRow(theInitialEliminateList) != 0 ||
            eliminAuxiliary.noColorThree(theInitialEliminateList) != 0)
        {
            if (eliminAuxiliary.colorTwoRow(theInitialEliminateList) != 0)
            {
                try
                {
                    // The check is called again here, so the index written is whatever the check
                    // reports on this call.
                    theInitialEliminateList[eliminAuxiliary.colorTwoRow(theInitialEliminateList)] =
                        padGameSet.rangeType();
                }
                catch (Exception)
                {
                    Log.error("eliminAuxiliary.colorTwoRow(theInitialEliminateList)" +
                              eliminAuxiliary.colorTwoRow(theInitialEliminateList));
                    // The failing index is logged and the exception is rethrown, so an
                    // out-of-range index still stops board creation.
                    throw;
                }
            }

            if (eliminAuxiliary.allColorTwo(theInitialEliminateList) != 0)
            {
                try
                {
                    theInitialEliminateList[eliminAuxiliary.allColorTwo(theInitialEliminateList)] =
                        padGameSet.rangeType();
                }
                catch (Exception)
                {
                    Log.error("eliminAuxiliary.allColorTwo(theInitialEliminateList)" +
                              eliminAuxiliary.allColorTwo(theInitialEliminateList));
                    throw;
                }
            }

            if (eliminAuxiliary.noColorThree(theInitialEliminateList) != 0)
            {
                try
                {
                    theInitialEliminateList[eliminAuxiliary.noColorThree(theInitialEliminateList)] =
                        padGameSet.rangeType();
                }
                catch (Exception)
                {
                    Log.error("eliminAuxiliary.noColorThree(theInitialEliminateList)" +
                              eliminAuxiliary.noColorThree(theInitialEliminateList));
                    throw;
                }
            }

            // Recurses with the updated list; each pass can flag new cells, because a reroll may
            // itself create a flagged pattern.
            theInitialEliminDate();
        }
    }

    //进入调用第三个填充方法
    public void allFill_3()
    {
        // Walks rows top to bottom and columns left to right, and gives each EMPTY cell a new
        // NORMAL bead colored from theInitialEliminateList[n], so list position n follows
        // row-major board order.
        int n = 0;
        for (int j = 0; j < yRow; j++)
        {
            for (int i = 0; i < xColumn; i++)
            {
                if (Sweets[i, j].Type == SweetsType.EMPTY)
                {
                    var newSweet = Instantiate(sweetPrefabDict[SweetsType.NORMAL])
                        .GetComponent<RectTransform>();
                    newSweet.SetParent(gameObject.GetComponent<RectTransform>());
                    newSweet.localPosition = CorrectPositon(i, j);
                    Sweets[i, j] = newSweet.GetComponent<GameSweet>();
                    Sweets[i, j].Init(i, j, this, SweetsType.NORMAL);
                    // The list value is cast straight to a ColorType, so it must be a valid
                    // 0-based color index.
                    Sweets[i, j].ColoredComponent.SetColor((ColorSweet.ColorType)theInitialEliminateList[n]);
                    n++;

                    // During the scripted layouts, each new bead is also given the
                    // novieveTypeMiddle novice state.
                    if (PadGameVariable.checkpointId == 91001)
                    {
                        if (padnovice.havaNoviceType(6) != 2)
                        {
                            newSweet.GetComponent<GameSweet>().setMyNovieveType(global::novieveType.novieveTypeMiddle);
                        }
                    }
                    else if (PadGameVariable.checkpointId == 91002)
                    {
                        if (padnovice.havaNoviceType(19) != 2)
                        {
                            newSweet.GetComponent<GameSweet>().setMyNovieveType(global::novieveType.novieveTypeMiddle);
                        }
                    }
                    else if (PadGameVariable.checkpointId == 91003)
                    {
                        if (padnovice.havaNoviceType(21) != 2)
                        {
                            newSweet.GetComponent<GameSweet>().setMyNovieveType(global::novieveType.novieveTypeMiddle);
                        }
                    }
                }
            }
        }

        // Marks the battle as active, except on checkpoints 91001 and 91002 while their novice
        // flag is not 2, where it is set back to false and a tutorial prompt is opened instead.
        PadGameVariable.isTheBattle = true;
        if (PadGameVariable.checkpointId == 91001)
        {
            if (padnovice.havaNoviceType(6) != 2)
            {
                PadGameVariable.isTheBattle = false;
                noviceView._instance.strengthInstructions();
            }
        }
        else if (PadGameVariable.checkpointId == 91002)
        {
            if (padnovice.havaNoviceType(19) != 2)
            {
                Log.error(PadGameVariable.isTheBattle);

                PadGameVariable.isTheBattle = false;
                noviceView._instance.enemyAttackInstructions();
            }
        }
        else if (PadGameVariable.checkpointId == 91003)
        {
            if (padnovice.havaNoviceType(21) != 2)
            {
                // On checkpoint 91003 the battle flag stays true, and the tutorial view and
                // padnovice's pearl list are set up over the new board.
                noviceView._instance.initIdOpen(1);
                padnovice.setPearlList(padnovice.exchangeData(), Instance.Sweets);
            }
        }
    }

    //全部填充
    public IEnumerator AllFill()
    {
        // Settles the board after a move in three phases: clear matches one group at a time, drop
        // beads and refill until a clearing pass finds nothing, then report combos and schedule
        // the round's end.
        boomList.Clear();
        //遍历全部 去除空珠持续消除   找出所有应该消除的方法
        bool needRefill = true;
        int needRefillCount = 0;
        // ClearAllMatchedSweet clears at most one group per call, so each group gets its own
        // fillTime_3 pause; three groups take four waits, since the last pass finds nothing.
        while (needRefill)
        {
            //这行特效控制时间；
            yield return new WaitForSeconds(fillTime_3);
            needRefillCount++;
            needRefill = ClearAllMatchedSweet();
        }

        //全部填充方块
        int fillCount = 0;
        bool needRefill_2 = true;
        // Repeats drop, refill and re-clear for as long as the re-clear phase removes at least one
        // group, so matches created by falling beads are also cleared.
        while (needRefill_2)
        {
            bool filledNotFinished = true;
            while (filledNotFinished)
            {
                //下落底部空出部分
                filledNotFinished = false;
                // Starts one row above the bottom and moves upward, so lower beads fall first and
                // each bead can land on the space a lower bead just left.
                for (int y = yRow - 2; y >= 0; y--)
                {
                    for (int x = 0; x < xColumn; x++)
                    {
                        var sweet = Sweets[x, y];
                        if (sweet.CanMove())
                        {
                            // Ends as the largest row index holding an EMPTY cell, which is the
                            // lowest hole on screen in this column.
                            int emptyY = 0;
                            for (int i = 0; i < yRow; i++)
                            {
                                if (null != Sweets[x, i] && Sweets[x, i].Type == SweetsType.EMPTY)
                                {
                                    emptyY = i;
                                }
                            }

                            var sweetBelow = Sweets[x, emptyY];
                            if (sweetBelow.Type == SweetsType.EMPTY)
                            {
                                // Only a bead above the hole falls. For example, with a hole at y
                                // = 4 under beads at 0 to 3, the bead at 3 moves to 4, then 2 to
                                // 3, 1 to 2 and 0 to 1, leaving the hole at the top (y = 0).
                                if (y < emptyY)
                                {
                                    // The placeholder is destroyed before the bead takes its cell,
                                    // and a new EMPTY placeholder fills the cell the bead left, so
                                    // the column never holds two objects in one cell.
                                    Destroy(sweetBelow.gameObject);
                                    float dropTime = 0.4f;
                                    sweet.MovedComponent.Move(x, emptyY, dropTime);
                                    sweet.GetComponent<ColorSweet>().diaoluo(dropTime);
                                    Sweets[x, emptyY] = sweet;
                                    CreateNewSweet(x, y, SweetsType.EMPTY);
                                }

                                filledNotFinished = true;
                            }
                        }
                    }
                }

                // Runs padGameSet.aMinimum on the grid once the drop has finished and before new
                // beads are spawned.
                padGameSet.aMinimum(Sweets);

                for (int x = 0; x < xColumn; x++)
                {
                    // Finds the lowest empty row in the column; -1 means the column is full and
                    // gets no new beads.
                    int emptySweetCount = -1;
                    for (int y = 0; y < yRow; y++)
                    {
                        if (null != Sweets[x, y] && Sweets[x, y].Type == SweetsType.EMPTY)
                        {
                            emptySweetCount = y;
                        }
                    }
                    if (emptySweetCount != -1)
                    {
                        // Fills every cell from the lowest hole up to row 0, which assumes the
                        // drop has moved every hole to the top. For example, with the lowest hole
                        // at 1, the first new bead goes to cell 1 and the second to cell 0.
                        for (int i = emptySweetCount + 1, fillY = 0; i > 0; i--, fillY++)
                        {
                            var newSweet = Instantiate(sweetPrefabDict[SweetsType.NORMAL])
                                .GetComponent<RectTransform>(); // 方法一

                            newSweet.SetParent(gameObject.transform);
                            // New beads start above the board at row -1, -2 and so on, in the same
                            // order as their target cells, so they fall in without crossing.
                            newSweet.localPosition = CorrectPositon(x, -(fillY + 1));
                            newSweet.name = "------------------" + (fillY).ToString();

                            // The EMPTY placeholder is destroyed before the new bead takes its
                            // cell.
                            if (null != Sweets[x, emptySweetCount - fillY] &&
                                Sweets[x, emptySweetCount - fillY].Type == SweetsType.EMPTY)
                            {
                                Destroy(Sweets[x, emptySweetCount - fillY].gameObject);
                            }

                            Sweets[x, emptySweetCount - fillY] = newSweet.GetComponent<GameSweet>();
                            Sweets[x, emptySweetCount - fillY].Init(x, emptySweetCount - fillY, this,
                                SweetsType.NORMAL);


                            //设置小红点数据 根据引导需求
                            int range = padGameSet.rangeType();
                            // While padnovice supplies fill data, beads take its 1-based colors in
                            // spawn order through fillCount, and random colors once the list runs
                            // out; otherwise every bead is random.
                            if (padnovice.noviceFillDataBool())
                            {
                                List<int> noviceFillDataList = padnovice.noviceFillData();

                                if (fillCount > noviceFillDataList.Count - 1)
                                {
                                    Sweets[x, emptySweetCount - fillY].ColoredComponent
                                        .SetColor((ColorSweet.ColorType)range);
                                }
                                else
                                {
                                    Sweets[x, emptySweetCount - fillY].ColoredComponent.SetColor(
                                        (ColorSweet.ColorType)(noviceFillDataList[fillCount] - 1));
                                }
                            }
                            else
                            {
                                Sweets[x, emptySweetCount - fillY].ColoredComponent.SetColor((ColorSweet.ColorType)range);
                            }

                            // Falling new beads use a fixed 0.4 s movement, the same as the
                            // dropped beads above.
                            float moveTime = 0.4f;

                            Sweets[x, emptySweetCount - fillY].MovedComponent.Move(x, emptySweetCount - fillY,
                                moveTime);
                            Sweets[x, emptySweetCount - fillY].GetComponent<ColorSweet>().diaoluo(moveTime);
                            // Counts every bead spawned during this coroutine call, across all
                            // columns and passes, so it works as the index into the scripted fill
                            // list.
                            fillCount++;
                        }
                    }
                }

                filledNotFinished = false;
                // Gives the falling beads time to move before the next matching pass.
                yield return new WaitForSeconds(fillTime); //控制下降速度
            }

            int needCount = 0;
            bool needRefill_3 = true;
            // Re-checks the refilled board one group at a time; needCount records whether anything
            // was cleared.
            while (needRefill_3)
            {
                //下落底部空出部分
                yield return new WaitForSeconds(fillTime_3);
                needRefill_3 = ClearAllMatchedSweet();
                if (needRefill_3)
                {
                    needCount++;
                }
            }


            // Only a pass that clears nothing ends the settle loop.
            if (needCount <= 0)
            {
                needRefill_2 = false;
            }
        }

        //玩家的控制总开关  是否可点击转珠
        Instance.setGameManMask(true);

        // The number of cleared groups is this move's combo count, which is logged and passed to
        // padGameSet.
        Log.log("当前回合comb=" + combVector3List.Count);

        padGameSet.combNumStatistical(combVector3List.Count); //统计所转数量


        //延迟数字弹出穿
        int combNum = 0;
        // Schedules one callback per cleared group, 0.4 s apart. Callback k handles label k-1 and
        // then increments combNum, so the first callback only advances the counter, which matches
        // labels starting at the second group.
        for (int i = 0; i < combVector3List.Count; i++)
        {
            DTime.ExecuteAfterSeconds(0.4f * i, () =>
            {
                //当信息小时 执行
                if (combNum > 0 && null != combLableList[combNum - 1])
                {
                    // Labels whose comboFloatUp type is 0 or 6 skip the fly-and-shrink animation,
                    // and every label is then dismissed through xiaoshi.
                    if (combLableList[combNum - 1].GetComponent<comboFloatUp>().myType != 0 &&
                        combLableList[combNum - 1].GetComponent<comboFloatUp>().myType != 6)
                    {
                        Vector3 vector3 =
                            gameManagerUI._instance.typeSkillGame_2(combLableList[combNum - 1]
                                    .GetComponent<comboFloatUp>().myType)
                                .GetComponent<RectTransform>().position;
                        iTween.MoveTo(combLableList[combNum - 1], iTween.Hash("time", 0.4f, "position",
                            vector3,
                            "easetype", iTween.EaseType.easeInOutCubic));
                        iTween.ScaleTo(combLableList[combNum - 1],
                            iTween.Hash("scale", Vector3.one * 0.4f, "islocal", true, "time", 0.2f,
                                "oncompleteparams", "end", "oncompletetarget", this.gameObject, "easeType",
                                iTween.EaseType.easeInOutCubic)); //视觉效果
                    }

                    // Dismissed after any animation has started; labels of every type reach this
                    // call.
                    combLableList[combNum - 1].GetComponent<comboFloatUp>().xiaoshi();
                }

                // combNum is shared by all the callbacks, so they must run in scheduling order for
                // each one to find its own label.
                combNum++;

                gameManagerUI i_blood = FindObjectOfType<gameManagerUI>();
                if (i_blood != null)
                {
                    // Damage is recalculated on every tick, including the first, which has no
                    // label to handle.
                    i_blood.setenergymacthDamage(); //统计连击结算伤害；
                }
            });
        }

        // Runs 0.4 s after the last label callback; for example, three groups schedule labels at
        // 0, 0.4 and 0.8 s and this at 1.6 s.
        DTime.ExecuteAfterSeconds(combVector3List.Count * 0.4f + 0.4f, () =>
        {
            BattleTurnSystem t_battleTurnSystem = FindObjectOfType<BattleTurnSystem>();
            if (t_battleTurnSystem != null)
            {
                t_battleTurnSystem.startRoundInit();
            }


            // The combo lists are cleared only here, after every label callback has read
            // combLableList, which leaves them empty for the next move.
            combVector3List.Clear();
            combLableList.Clear();


            gameManagerUI t_gameManagerUI = FindObjectOfType<gameManagerUI>();
            if (t_gameManagerUI != null)
            {
                t_gameManagerUI.setHeadImage();
                t_gameManagerUI.delDamage();
            }
        }); //延时 直接计算回合 的统计伤害 和邪恶回合
    }

    /// <summary>
    /// True only for orthogonal neighbours; diagonal cells and the same cell give false.
    /// </summary>
    bool IsFriend(GameSweet sweet1, GameSweet sweet2)
    {
        return (sweet1.X == sweet2.X && Mathf.Abs(sweet1.Y - sweet2.Y) == 1 ||
                sweet1.Y == sweet2.Y && Mathf.Abs(sweet1.X - sweet2.X) == 1);
    }

    /*
     * 方法暂时无用
    */
    void ExchangeSweets(GameSweet sweet1, GameSweet sweet2)
    {
        if (sweet1.CanMove() && sweet2.CanMove())
        {
            Sweets[sweet1.X, sweet1.Y] = sweet2;
            Sweets[sweet2.X, sweet2.Y] = sweet1;

            if (null != MatchSweets(sweet1, sweet2.X, sweet2.Y) || null != MatchSweets(sweet2, sweet1.X, sweet1.Y) ||
                sweet1.Type == SweetsType.RAINBOWCANDY || sweet2.Type == SweetsType.RAINBOWCANDY)
            {
                var sweet1X = sweet1.X;
                var sweet1Y = sweet1.Y;

                sweet1.MovedComponent.Move(sweet2.X, sweet2.Y, fillTime_2);
                sweet2.MovedComponent.Move(sweet1X, sweet1Y, fillTime_2);

                if (sweet1.Type == SweetsType.RAINBOWCANDY && sweet1.CanClear() && sweet2.CanClear())
                {
                    var clearColor = sweet1.GetComponent<ClearColorSweet>();
                    if (clearColor != null)
                    {
                        clearColor.ClearColor = sweet2.ColoredComponent.Color;
                    }

                    ClearSweet(sweet1.X, sweet1.Y);
                }

                if (sweet2.Type == SweetsType.RAINBOWCANDY && sweet2.CanClear() && sweet1.CanClear())
                {
                    var clearColor = sweet2.GetComponent<ClearColorSweet>();
                    if (clearColor != null)
                    {
                        clearColor.ClearColor = sweet1.ColoredComponent.Color;
                    }

                    ClearSweet(sweet2.X, sweet2.Y);
                }

                ClearAllMatchedSweet();

                StartCoroutine(AllFill());

                pressedSweet = null;
                enteredSweet = null;
            }
            else
            {
                Sweets[sweet1.X, sweet1.Y] = sweet1;
                Sweets[sweet2.X, sweet2.Y] = sweet2;
            }
        }
    }

    /*
     * 两种珠子交换方法  isDraggingTime->交换珠子结束后续操作
    */
    void ExchangeSweets_2(GameSweet sweet1, GameSweet sweet2, bool isDraggingTime)
    {
        // Swaps the pressed and entered beads in the grid and animates both; when isDraggingTime
        // is true, it also starts the clearing and refill sequence. A missing partner sends the
        // pressed bead back to its own cell.
        Log.log("玩家交换两个 转珠的方法");
        if (null == sweet1)
        {
            Log.log("sweet1 ==null");
            return;
        }
        // With no bead under the release point, the dragged bead is moved back to its own cell
        // using its unchanged X and Y.
        if (null == sweet2)
        {
            Log.log("sweet2 ==null");
            sweet1.MovedComponent.Move(sweet1.X, sweet1.Y, fillTime_2);
            return;
        }


        // The grid is updated with both beads' current coordinates before either Move call runs.
        Sweets[sweet1.X, sweet1.Y] = sweet2;
        Sweets[sweet2.X, sweet2.Y] = sweet1;

        // sweet1's old cell is saved first, so sweet2 still goes to that cell even if Move updates
        // sweet1's X and Y.
        var sweet1X = sweet1.X;
        var sweet1Y = sweet1.Y;

        sweet1.MovedComponent.Move(sweet2.X, sweet2.Y, fillTime_2);
        sweet2.MovedComponent.Move(sweet1X, sweet1Y, fillTime_2);

        // Cleared before the tutorial checks, so an early return below still leaves no stale
        // selection.
        pressedSweet = null;
        enteredSweet = null;

        // On the tutorial checkpoints, while the novice flag is not 2, a swap that
        // padnovice.TheSpecified rejects returns here, before any clearing; the beads stay swapped
        // but nothing is resolved.
        if (PadGameVariable.checkpointId == 91001)
        {
            if (padnovice.havaNoviceType(6) != 2)
            {
                if (!padnovice.TheSpecified(Sweets, sweet2))
                {
                    return;
                }
                else
                {
                    padnovice.endPearlOne();
                }
            }
            else
            {
                noviceView._instance.closeAllPead();
            }
        }
        else if (PadGameVariable.checkpointId == 91002)
        {
            if (padnovice.havaNoviceType(19) != 2)
            {
                if (!padnovice.TheSpecified(Sweets, sweet2))
                {
                    return;
                }
                else
                {
                    noviceView._instance.closeAllPead();
                }
            }
        }
        else if (PadGameVariable.checkpointId == 91003)
        {
            if (padnovice.havaNoviceType(21) != 2)
            {
                if (!padnovice.TheSpecified(Sweets, sweet2))
                {
                    return;
                }
            }
            else
            {
                noviceView._instance.closeAllPead();
            }
        }

        // eliminateDataList is reset per move, so combo counting and the "Combo N" labels restart
        // at 1. One group is cleared right away, before AllFill's first pause.
        if (isDraggingTime)
        {
            PadGameVariable.eliminateDataList.Clear();
            ClearAllMatchedSweet();
            StartCoroutine(AllFill());
        }
    }

    /// <summary>
    /// Records the bead under the press; cycleReplace and ExchangeSweets_2 use it as the dragged
    /// bead.
    /// </summary>
    public void PressSweet(GameSweet sweet)
    {
        pressedSweet = sweet;
    }

    /// <summary>
    /// Records the bead the pointer entered; ReleaseSweet_2 uses it as the swap partner.
    /// </summary>
    public void EnterSweet(GameSweet sweet)
    {
        enteredSweet = sweet;
    }

    /// <summary>
    /// Acts only when the two recorded beads are orthogonal neighbours.
    /// </summary>
    public void ReleaseSweet()
    {
        if (IsFriend(pressedSweet, enteredSweet))
            ExchangeSweets(pressedSweet, enteredSweet);
    }

    /*
     * 两种珠子交换方法
    */
    public void ReleaseSweet_2(bool isDraggingTime = false)
    {
        // Swaps whatever pressedSweet and enteredSweet currently hold; either one may be null, and
        // ExchangeSweets_2 handles that.
        ExchangeSweets_2(pressedSweet, enteredSweet, isDraggingTime);
    }

    /*
     *  三珠匹配方法
     */
    public List<GameSweet> MatchSweets(GameSweet sweet, int newX, int newY)
    {
        // Tests whether a bead of this color placed at (newX, newY) would complete a line: first a
        // horizontal run of 3 or more, optionally with one vertical arm of 2 or more; otherwise a
        // vertical run, optionally with one horizontal arm. Returns null for a bead that cannot
        // take a color or when no run reaches 3.
        if (sweet.CanColor())
        {
            ColorSweet.ColorType color = sweet.ColoredComponent.Color;

            //水平匹配
            List<GameSweet> horizontalSweets = new List<GameSweet>();
            List<GameSweet> verticalSweets = new List<GameSweet>();

            List<GameSweet> matchingSweets = new List<GameSweet>();

            // The bead counts as part of the run, but the scan reads the cells around (newX,
            // newY), so it can test a position the bead has not moved into yet. For example, R R R
            // at x = 1..3 on one row, tested at (2, row), collects x = 1 and x = 3 and gives a run
            // of 3.
            horizontalSweets.Add(sweet);

            //右边
            for (int dir = 0; dir <= 1; dir++)
            {
                for (int xOffset = 1; xOffset < xColumn; xOffset++)
                {
                    int x;
                    if (dir == 0)
                    {
                        x = newX - xOffset;
                    }
                    else
                    {
                        x = newX + xOffset;
                    }

                    if (x < 0 || x >= xColumn)
                    {
                        break;
                    }

                    if (!Sweets[x, newY].CanColor() || Sweets[x, newY].ColoredComponent.Color != color)
                    {
                        break;
                    }

                    horizontalSweets.Add(Sweets[x, newY]);
                }
            }


            // Shorter runs are left out of matchingSweets, but the count is checked again below
            // before any arm is looked for.
            if (horizontalSweets.Count >= 3)
            {
                for (int i = 0; i < horizontalSweets.Count; i++)
                {
                    matchingSweets.Add(horizontalSweets[i]);
                }
            }

            // Searches each run member's column for an arm; the first member with 2 or more
            // same-colored cells above or below adds them and stops the search, giving an L or T
            // shape.
            if (horizontalSweets.Count >= 3)
            {
                for (int i = 0; i < horizontalSweets.Count; i++)
                {
                    for (int dir = 0; dir <= 1; dir++)
                    {
                        for (int yOffset = 1; yOffset < yRow; yOffset++)
                        {
                            int y;

                            if (dir == 0)
                            {
                                y = newY - yOffset;
                            }
                            else
                            {
                                y = newY + yOffset;
                            }

                            if (y < 0 || y >= yRow)
                            {
                                break;
                            }

                            if (!Sweets[horizontalSweets[i].X, y].CanColor() ||
                                Sweets[horizontalSweets[i].X, y].ColoredComponent.Color != color)
                            {
                                break;
                            }

                            verticalSweets.Add(Sweets[horizontalSweets[i].X,
                                y]);
                        }
                    }

                    // A member whose arm is shorter than 2 has its partial arm discarded before
                    // the next member is tried.
                    if (verticalSweets.Count < 2)
                    {
                        verticalSweets.Clear();
                    }
                    else
                    {
                        for (int j = 0; j < verticalSweets.Count; j++)
                        {
                            matchingSweets.Add(verticalSweets[j]);
                        }

                        break;
                    }
                }
            }

            // A horizontal result is returned without trying the vertical one.
            if (matchingSweets.Count >= 3)
            {
                Log.log("使用行匹配数据");
                return matchingSweets;
            }

            // Resets all three lists so the vertical attempt starts empty.
            matchingSweets.Clear();
            horizontalSweets.Clear();
            verticalSweets.Clear();

            //垂直匹配
            verticalSweets.Add(sweet);

            //上边
            for (int dir = 0; dir <= 1; dir++)
            {
                for (int yOffset = 1; yOffset < yRow; yOffset++)
                {
                    int y;
                    if (dir == 0)
                    {
                        y = newY - yOffset;
                    }
                    else
                    {
                        y = newY + yOffset;
                    }

                    if (y < 0 || y >= yRow)
                    {
                        break;
                    }

                    if (!Sweets[newX, y].CanColor() || Sweets[newX, y].ColoredComponent.Color != color)
                    {
                        break;
                    }

                    verticalSweets.Add(Sweets[newX, y]);
                }
            }


            if (verticalSweets.Count >= 3)
            {
                for (int i = 0; i < verticalSweets.Count; i++)
                {
                    matchingSweets.Add(verticalSweets[i]);
                }
            }

            if (verticalSweets.Count >= 3)
            {
                for (int i = 0; i < verticalSweets.Count; i++)
                {
                    for (int dir = 0; dir <= 1; dir++)
                    {
                        for (int xOffset = 1; xOffset < xColumn; xOffset++)
                        {
                            int x;

                            if (dir == 0)
                            {
                                x = newX - xOffset;
                            }
                            else
                            {
                                x = newX + xOffset;
                            }

                            if (x < 0 || x >= xColumn)
                            {
                                break;
                            }

                            if (!Sweets[x, verticalSweets[i].Y].CanColor() ||
                                Sweets[x, verticalSweets[i].Y].ColoredComponent.Color != color)
                            {
                                break;
                            }

                            // Skips cells already in the vertical run.
                            if (!matchingSweets.Contains(Sweets[x, verticalSweets[i].Y]))
                            {
                                horizontalSweets.Add(Sweets[x, verticalSweets[i].Y]);
                            }
                        }
                    }

                    if (horizontalSweets.Count < 2)
                    {
                        horizontalSweets.Clear();
                    }
                    else
                    {
                        for (int j = 0; j < horizontalSweets.Count; j++)
                        {
                            matchingSweets.Add(horizontalSweets[j]);
                        }

                        break;
                    }
                }
            }

            if (matchingSweets.Count >= 3)
            {
                Log.log("使用列匹配数据");
                return matchingSweets;
            }
        }

        // Reached when the bead cannot take a color or no run of 3 exists in either direction.
        return null;
    }

    /// <summary>
    /// 筛选出有相同颜色 暂定半成品
    /// </summary>
    /// <param name="sweet"></param>
    /// <param name="newX"></param>
    /// <param name="newY"></param>
    /// <returns></returns>
    public List<GameSweet> FillBoomList(GameSweet sweet, int newX, int newY)
    {
        int tmpXLen = 0;
        int tmpYLen = 0;

        List<GameSweet> xListTmp = new List<GameSweet>();
        List<GameSweet> yListTmp = new List<GameSweet>();

        foreach (var tmp in Sweets) //找到同个X轴的数据
        {
            if (tmp.Y == sweet.Y && CheckItemsInterval(true, sweet, tmp)) //水平
            {
                tmpXLen++;
                xListTmp.Add(tmp);
            }

            if (tmp.X == sweet.X && CheckItemsInterval(false, sweet, tmp)) //上下
            {
                tmpYLen++;
                yListTmp.Add(tmp);
            }
        }

        boomList.Clear();
        bool isH = false;
        if (tmpXLen > 2)
        {
            boomList.AddRange(xListTmp);
            isH = true;
        }

        if (tmpYLen > 2)
        {
            if (isH)
            {
                boomList.Remove(sweet);
            }

            boomList.AddRange(yListTmp);
        }

        if (boomList.Count == 0)
            return null;

        List<GameSweet> temp = new List<GameSweet>();
        temp.AddRange(boomList);
        for (int i = 0; i < temp.Count; i++)
        {
            Log.error(temp[i].X + "====================" + temp[i].Y);
        }

        return temp;
    }

    /// <summary>
    /// True when every cell strictly between begin and end, on begin's row (or column, when
    /// isHorizontal is false), exists and has begin's color; the two ends themselves are not
    /// checked, so neighbours or identical cells return true.
    /// </summary>
    bool CheckItemsInterval(bool isHorizontal, GameSweet begin, GameSweet end)
    {
        ColorSweet.ColorType type = begin.ColoredComponent.Color;
        if (isHorizontal)
        {
            int minX = begin.X;
            int maxX = end.X;
            if (minX > maxX)
            {
                minX = end.X;
                maxX = begin.X;
            }

            // For begin at x = 1 and end at x = 4, only x = 2 and x = 3 are compared.
            for (int i = minX + 1; i < maxX; i++)
            {
                if (Sweets[i, begin.Y] == null)
                    return false;
                if (Sweets[i, begin.Y].ColoredComponent.Color != type)
                    return false;
            }

            return true;
        }
        else
        {
            int minY = begin.Y;
            int maxY = end.Y;
            if (minY > maxY)
            {
                minY = end.Y;
                maxY = begin.Y;
            }

            for (int i = minY + 1; i < maxY; i++)
            {
                if (Sweets[begin.X, i] == null)
                    return false;

                if (Sweets[begin.X, i].ColoredComponent.Color != type)
                    return false;
            }

            return true;
        }
    }

    //清除方块方法  断掉的对象也可以清除
    //-方块.可以清除 、 -方块清除组件.是在清除当中
    public bool ClearSweet(int x, int y, int countI = 0)
    {
        // Starts clearing only a clearable bead that is not already clearing, so a bead reached
        // twice in one pass is cleared once. countI is passed through to Clear and to the barrier
        // neighbours.
        if (Sweets[x, y].CanClear() && !Sweets[x, y].ClearedComponent.IsClearing)
        {
            Sweets[x, y].ClearedComponent.Clear(countI);
            // The cell gets an EMPTY placeholder right away, so the drop phase in AllFill sees it
            // as a hole.
            CreateNewSweet(x, y, SweetsType.EMPTY);
            //清除该对象周围的方块
            ClearBarrier(x, y, countI);
            // Returns true only when this call started the clearing; ClearAllMatchedSweet uses
            // that to decide whether to refill.
            return true;
        }

        return false;
    }

    //清除周围方块
    void ClearBarrier(int x, int y, int countI = 0)
    {
        // Covers the four orthogonal neighbours inside the board; diagonal cells are never
        // touched. Only clearable BARRIER cells are cleared and replaced with placeholders, and
        // this does not chain on to their own neighbours.
        for (int friendX = x - 1; friendX <= x + 1; friendX++)
        {
            if (friendX != x && friendX >= 0 && friendX < xColumn)
            {
                if (Sweets[friendX, y].Type == SweetsType.BARRIER && Sweets[friendX, y].CanClear())
                {
                    Sweets[friendX, y].ClearedComponent.Clear(countI);
                    CreateNewSweet(friendX, y, SweetsType.EMPTY);
                }
            }
        }

        for (int friendY = y - 1; friendY <= y + 1; friendY++)
        {
            if (friendY != y && friendY >= 0 && friendY < yRow)
            {
                if (Sweets[x, friendY].Type == SweetsType.BARRIER && Sweets[x, friendY].CanClear())
                {
                    Sweets[x, friendY].ClearedComponent.Clear(countI);
                    CreateNewSweet(x, friendY, SweetsType.EMPTY);
                }
            }
        }
    }

    //闪电消除整版珠
    //返回当前消除后的结果集
    private List<GameSweet> LX_ClearALL(GameSweet currSweet)
    {
        // Flood search from one bead: every horizontal or vertical same-color run of 3 or more
        // found from a processed bead queues its members, so crossing runs merge into one group.
        // Returns that group when it has at least 3 beads, otherwise null.
        List<GameSweet> tmpList = null;

        // The three dictionaries are shared fields, so they are emptied at the start of each
        // search.
        waitMatch.Clear();
        overMatch.Clear();
        finishedMatchingSweets.Clear();

        if (currSweet.CanClear())
        {
            addWaitMatch(currSweet); //飞闪电先匹配
            LX_DisWaitSweets(); //最后等待队列都处理完成后
            // A bead that is in a pair but not in any run of 3 yields nothing here and returns
            // null. For an L of (0,0), (1,0), (2,0), (0,1), (0,2), starting at (0,0) collects all
            // five.
            if (havefinishedMatching())
            {
                tmpList = new List<GameSweet>();
                tmpList.AddRange(finishedMatchingSweets.Values);
            }
        }

        return tmpList;
    }

    private void addWaitMatch(GameSweet sweet)
    {
        // Only colorable beads that are neither processed nor already queued are added, keyed by
        // getId, so each bead is queued at most once per search.
        if (sweet != null && sweet.CanColor() && !overMatch.ContainsKey(sweet.getId()) &&
            !waitMatch.ContainsKey(sweet.getId()))
        {
            waitMatch.Add(sweet.getId(), sweet);
        }
    }

    private void removeWaitMatch(GameSweet sweet)
    {
        if (sweet != null && waitMatch.ContainsKey(sweet.getId()))
        {
            waitMatch.Remove(sweet.getId());
        }
    }

    private void addOverMatch(GameSweet sweet)
    {
        // Marks a bead as processed, so later runs that reach it do not queue it again.
        if (sweet != null && sweet.CanColor() && !overMatch.ContainsKey(sweet.getId()))
        {
            overMatch.Add(sweet.getId(), sweet);
        }
    }

    private bool havefinishedMatching()
    {
        // Three is the smallest group ClearAllMatchedSweet will clear.
        return this.finishedMatchingSweets.Count >= 3;
    }

    private void addFinishedMatchingSweets(GameSweet sweet)
    {
        // Keyed by getId, so a bead found in both a horizontal and a vertical run is counted once.
        if (sweet != null && sweet.CanColor() && !finishedMatchingSweets.ContainsKey(sweet.getId()))
        {
            finishedMatchingSweets.Add(sweet.getId(), sweet);
        }
    }

    /// <summary>
    /// Search state for LX_ClearALL: processed beads, beads waiting to be scanned, and members of
    /// qualifying runs.
    /// </summary>
    private Dictionary<int, GameSweet> overMatch = new Dictionary<int, GameSweet>();
    private Dictionary<int, GameSweet> waitMatch = new Dictionary<int, GameSweet>();
    private Dictionary<int, GameSweet> finishedMatchingSweets = new Dictionary<int, GameSweet>();

    private void LX_DisWaitSweets()
    {
        // Takes one waiting bead, scans both of its axes, and calls itself while beads remain
        // waiting, so the recursion depth grows with the size of the group.
        if (waitMatch.Count > 0)
        {
            GameSweet curSweet = null;
            // The loop only picks the first value and breaks, so the removal below happens after
            // enumeration has ended and does not change the dictionary while it is being iterated.
            foreach (GameSweet sk in waitMatch.Values)
            {
                curSweet = sk;
                break;
            }

            // Removed from the queue before scanning, so a run that comes back to this bead cannot
            // queue it again.
            removeWaitMatch(curSweet);
            if (!overMatch.ContainsKey((curSweet.getId())))
            {
                addOverMatch(curSweet);
                LX_MatchSweetsALL(curSweet);
            }
        }

        // Scanning may have queued new beads, so the queue is checked again after this bead is
        // done.
        if (waitMatch.Count > 0)
        {
            this.LX_DisWaitSweets();
        }
    }

    private void LX_MatchSweetsALL(GameSweet sweet)
    {
        // Scans both axes of the bead, so runs that cross at it are found.
        LX_MatchSweets(sweet, true);
        LX_MatchSweets(sweet, false);
    }

    public void LX_MatchSweets(GameSweet sweet, bool matchType)
    {
        // Collects the bead and its unbroken same-color neighbours on one axis (true for
        // horizontal, false for vertical); only a run of 3 or more is passed on to the queue and
        // the result set.
        if (sweet.CanColor())
        {
            ColorSweet.ColorType color = sweet.ColoredComponent.Color;
            List<GameSweet> resultArr = new List<GameSweet>();
            resultArr.Add(sweet);
            int newX = sweet.X;
            int newY = sweet.Y;
            if (matchType)
            {
                for (int dir = 0; dir <= 1; dir++)
                {
                    for (int xOffset = 1; xOffset < xColumn; xOffset++)
                    {
                        int x;
                        if (dir == 0)
                        {
                            x = newX - xOffset;
                        }
                        else
                        {
                            x = newX + xOffset;
                        }

                        if (x < 0 || x >= xColumn)
                        {
                            break;
                        }

                        if (!Sweets[x, newY].CanColor() || Sweets[x, newY].ColoredComponent.Color != color)
                        {
                            break;
                        }

                        resultArr.Add(Sweets[x, newY]);
                    }
                }
            }
            else
            {
                for (int dir = 0; dir <= 1; dir++)
                {
                    for (int yOffset = 1; yOffset < yRow; yOffset++)
                    {
                        int y;
                        if (dir == 0)
                        {
                            y = newY - yOffset;
                        }
                        else
                        {
                            y = newY + yOffset;
                        }

                        if (y < 0 || y >= yRow)
                        {
                            break;
                        }

                        if (!Sweets[newX, y].CanColor() || Sweets[newX, y].ColoredComponent.Color != color)
                        {
                            break;
                        }

                        resultArr.Add(Sweets[newX, y]);
                    }
                }
            }

            // A pair adds nothing, so its beads are not searched further from this direction.
            if (resultArr.Count >= 3)
            {
                for (int i = 0; i < resultArr.Count; i++)
                {
                    GameSweet tmpSweet = resultArr[i];
                    addWaitMatch(tmpSweet);
                    addFinishedMatchingSweets(tmpSweet);
                }
            }
        }
    }

    bool ClearAllMatchedSweet()
    {
        // Scans rows top to bottom and columns left to right, clears the first group of 3 or more
        // that it finds, and returns at once, so each call clears at most one group. It records
        // the group for damage, UI and combo display.
        bool needRefill = false;
        clearCount++;
        // The per-pass list is reset on every call, so it only ever holds the one group cleared
        // here.
        PadGameVariable.asingleClearAllMatchedSweetData.Clear();
        for (int y = 0; y < yRow; y++)
        {
            for (int x = 0; x < xColumn; x++)
            {
                // Each clearable cell starts a fresh flood; cells that belong to no group cost a
                // full search but change nothing.
                if (Sweets[x, y].CanClear())
                {
                    var matchingSweets = LX_ClearALL(Sweets[x, y]);
                    if (matchingSweets != null)
                    {
                        logSweens();

                        //消除音效播放
                        SoundManager.Instance.PlayAudioEffect(13);

                        // Counts cleared groups across every call; nothing in this class resets
                        // it.
                        roundCount++; //记录当前第多少次combo

                        GameSweet itGameSweet = matchingSweets[0];

                        // The per-pass list is reset on every call, eliminateDataList on every move,
                        // while the all-battle list keeps accumulating.
                        PadGameVariable.asingleClearAllMatchedSweetData.Add(matchingSweets);
                        PadGameVariable.allClearAllMatchedSweetData.Add(matchingSweets);


                        //添加本轮消除的数据  为了统计伤害服务
                        eliminateData t_eliminateData = new eliminateData((int)itGameSweet.ColoredComponent.Color + 1,
                            matchingSweets.Count);
                        // The color is stored 1-based (index + 1), together with the group size;
                        // eliminateDataList.Count is the combo number within the current move.
                        PadGameVariable.eliminateDataList.Add(t_eliminateData);
                        //伤害统计服务


                        gameManagerUI t_gameManagerUI = FindObjectOfType<gameManagerUI>();
                        // The UI component is looked up again on every cleared group, and the step
                        // is skipped when it is absent.
                        if (t_gameManagerUI != null) //是为了纪录这个珠子的统计
                        {
                            t_gameManagerUI.addEliminateDataList((int)itGameSweet.ColoredComponent.Color + 1,
                                matchingSweets.Count, padGameSet.getComboVector(matchingSweets));
                        }


                        GameSweet tt = matchingSweets[Random.Range(0, matchingSweets.Count)];


                        //转珠字体和消除
                        if (PadGameVariable.eliminateDataList.Count > 1)
                        {
                            // Created only from the second group of a move onward, so "Combo 2" is
                            // the first label shown.
                            GameObject itGameObj = Instantiate(bloodText);
                            itGameObj.transform.SetParent(GameObject.Find("GameManager").transform, false);
                            itGameObj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);

                            itGameObj.GetComponent<comboFloatUp>()
                                .init(padGameSet.getComboVector(matchingSweets),
                                    "Combo " + PadGameVariable.eliminateDataList.Count.ToString(),
                                    PadGameVariable.eliminateDataList.Count.ToString(),
                                    (int)itGameSweet.ColoredComponent.Color + 1);
                            combLableList.Add(itGameObj);
                        }

                        // One entry per group, placed at the group's combo position from
                        // padGameSet.
                        combVector3List.Add(padGameSet.getComboVector(matchingSweets));

                        string itStr = "";

                        for (int i = 0; i < matchingSweets.Count; i++)
                        {
                            // Each member's index in the group is passed as countI, so members get
                            // different clear indices.
                            if (ClearSweet(matchingSweets[i].X, matchingSweets[i].Y, i))
                            {
                                needRefill = true;
                            }
                            String itStr_2 = "";

                            itStr_2 = matchingSweets[i].X + "," + matchingSweets[i].Y + "|";
                            itStr = itStr + itStr_2;
                        }
                        // Returns false when the group was found but every member was already
                        // clearing, which ends the caller's clearing loop.
                        return needRefill;
                    }
                }
            }
        }

        // No group found anywhere on the board.
        return needRefill;
    }

    public void ReturnToMain()
    {
        // Loads the "StartGame" scene through BriraTroHelper.
        BriraTroHelper.instance.SceneLoading("StartGame", 1);
    }

    public void Replay()
    {
        BriraTroHelper.instance.SceneLoading("gameInit", 1);
    }

    public void ClearRow(int row)
    {
        // Goes through ClearSweet, so each cell follows its rules, including the skip for beads
        // already clearing and the barrier neighbours.
        for (int x = 0; x < xColumn; x++)
        {
            ClearSweet(x, row);
        }
    }

    public void ClearColumn(int column)
    {
        for (int y = 0; y < yRow; y++)
        {
            ClearSweet(column, y);
        }
    }

    public void ClearColor(ColorSweet.ColorType color)
    {
        for (int x = 0; x < xColumn; x++)
        {
            for (int y = 0; y < yRow; y++)
            {
                if (Sweets[x, y].CanColor())
                {
                    // ColorType.ANY clears every colorable bead on the board.
                    if (Sweets[x, y].ColoredComponent.Color == color || color == ColorSweet.ColorType.ANY)
                    {
                        ClearSweet(x, y);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cell kinds, used as keys in sweetPrefabDict and compared against for EMPTY holes, BARRIER
    /// neighbours and RAINBOWCANDY swaps.
    /// </summary>
    public enum SweetsType
    {
        EMPTY,
        NORMAL,
        BARRIER,
        ROW_CLEAR,
        COLUMN_CLEAR,
        RAINBOWCANDY,
        COUNT,
    }

    /// <summary>
    /// Serializable so sweetPrefabs can be edited in the inspector.
    /// </summary>
    [System.Serializable]
    public struct SweetPrefab
    {
        public SweetsType type;
        public GameObject prefab;
    }

    /*
     *  单轴转珠方法
     */
    public bool cycleReplace(float _x, float _y)
    {
        // Drag step: when the point (in the same local space as CorrectPositon) lies over a bead
        // other than the pressed one, the two swap cells and animate. pressedSweet keeps pointing
        // at the dragged bead, so later calls keep carrying it along. Returns false when the point
        // is off the board or still over the dragged bead.
        if (null != CorrectPositonGameSweet(_x, _y) && CorrectPositonGameSweet(_x, _y) != pressedSweet)
        {
            // pressedSweet must have been set by PressSweet; a null value would throw here.
            GameSweet dragSweet = pressedSweet;
            GameSweet touchSweet = CorrectPositonGameSweet(_x, _y);

            Sweets[dragSweet.X, dragSweet.Y] = touchSweet;
            Sweets[touchSweet.X, touchSweet.Y] = dragSweet;

            var sweet1X = dragSweet.X;
            var sweet1Y = dragSweet.Y;

            dragSweet.MovedComponent.Move(touchSweet.X, touchSweet.Y, fillTime_2);
            touchSweet.MovedComponent.Move(sweet1X, sweet1Y, fillTime_2);
            // Only the grid and the animation change here; clearing waits for ReleaseSweet_2.
            return true;
        }

        return false;
    }

    /*
     *  根据坐标拿珠子
     */
    public GameSweet CorrectPositonGameSweet(float _x, float _y)
    {
        // Returns the bead whose cell, a one-unit square centred on CorrectPositon of its own X
        // and Y, strictly contains the point. For example, (0.2, 0.9) falls in cell (2,0), centred
        // at (0.5, 1.25); a point exactly on a border matches no cell and gives null.
        for (int y = 0; y < yRow; y++)
        {
            for (int x = 0; x < xColumn; x++)
            {
                GameSweet touchSweet = Sweets[x, y];
                Vector3 vector3 = CorrectPositon(touchSweet.X, touchSweet.Y);

                // Strict comparisons mean a point on a shared edge matches neither neighbour.
                if (_x > vector3.x - 0.5f && _x < vector3.x + 0.5f && _y > vector3.y - 0.5f &&
                    _y < vector3.y + 0.5f)
                {
                    return touchSweet;
                }
            }
        }

        return null;
    }


    public Vector3 CorrectPositon_2(int x, int y)
    {
        return new Vector3(x - 3, 2.5f - y);
    }

    //播放方法

    public void setbeadeffects(int type, float x, float y, int countI)
    {
        // The float coordinates are truncated to int before the cell position is computed.
        Vector3 itVector = CorrectPositon((int)x, (int)y);

        // Only countI == 1 spawns fragments: six pooled fragment objects at fixed offsets around
        // the cell. Any other index does nothing.
        if (countI == 1)
        {
            // 母体赶走时 不会执行 只能换一种方法执行
            for (int i = 0; i < 6; i++)
            {
                GameObject itGamoobjec_2 =
                    dianPrefabPool.GetInstance().GetObj(beadeffectssuipianType(type));
                // Parented to the board and given scale 1, so the offsets are in board units.
                itGamoobjec_2.transform.parent = this.gameObject.transform;
                itGamoobjec_2.transform.localScale = new Vector3(1, 1, 1);
                if (i == 0)
                {
                    itGamoobjec_2.transform.localPosition = itVector;
                }
                else if (i == 1)
                {
                    itGamoobjec_2.transform.localPosition = itVector + new Vector3(-0.33f, -0.29f, 0);
                }
                else if (i == 2)
                {
                    itGamoobjec_2.transform.localPosition = itVector + new Vector3(-0.16f, -0.28f, 0);
                }
                else if (i == 3)
                {
                    itGamoobjec_2.transform.localPosition = itVector + new Vector3(0.04f, -0.25f, 0);
                }
                else if (i == 4)
                {
                    itGamoobjec_2.transform.localPosition = itVector + new Vector3(0.36f, -0.25f, 0);
                }
                else if (i == 5)
                {
                    itGamoobjec_2.transform.localPosition = itVector + new Vector3(0.19f, 0.25f, 0);
                }


                float moveToTime = 0.4f;
                float delayTime = 0.2f;

                // Each fragment is started after 0.2 s, with a 0.4 s move.
                DTime.ExecuteAfterSeconds(delayTime, () =>
                {
                    itGamoobjec_2.GetComponent<suipian>().init(moveToTime, type);
                });
            }
        }
    }

    private string beadeffectsType(int type) //暂时没有小珠子预制体
    {
        string str = "";
        if (type == 0)
        {
            str = "beadeffects/lanzhuzi";
        }
        else if (type == 1)
        {
            str = "beadeffects/hongzhuzi";
        }
        else if (type == 2)
        {
            str = "beadeffects/zizhuzi";
        }
        else if (type == 3)
        {
            str = "beadeffects/huangzhuzi";
        }
        else if (type == 4)
        {
            str = "beadeffects/lvzhuzi";
        }
        else if (type == 5)
        {
            str = "beadeffects/fenzhuzi";
        }

        return str;
    }

    private string beadeffectssuipianType(int type)
    {
        // Maps type 0 to 5 to a fragment resource path for the pool; any other value gives an
        // empty path.
        string str = "";
        if (type == 0)
        {
            str = "beadeffects/suipian_lan";
        }
        else if (type == 1)
        {
            str = "beadeffects/suipian_hong";
        }
        else if (type == 2)
        {
            str = "beadeffects/suipian_lv";
        }
        else if (type == 3)
        {
            str = "beadeffects/suipian_huang";
        }
        else if (type == 4)
        {
            str = "beadeffects/suipian_zi";
        }
        else if (type == 5)
        {
            str = "beadeffects/suipian_bai";
        }

        // An unmapped type returns the empty string unchanged.
        return str;
    }


    //玩家的播放总开关
    public void setGameManMask(bool isShow)
    {
        // setGameManMask(true) is what AllFill calls once the board has settled.
        gameMask.SetActive(isShow);
    }

    public void logSweens()
    {
        //转珠数据打印
        string data = "";
        int n = 0;
        for (int j = 0; j < yRow; j++)
        {
            for (int i = 0; i < xColumn; i++)
            {
                GameSweet tmpSweet = Sweets[i, j];
                if ((n + 1) % 6 == 0)
                {
                    if (null != tmpSweet && tmpSweet.CanColor())
                    {
                        data = data + (int)tmpSweet.ColoredComponent.Color + "|" + "\n";
                    }
                    else {
                        data = data + "-" + "|" + "\n";
                    }
                }
                else
                {
                    if (null != tmpSweet && tmpSweet.CanColor())
                    {
                        data = data + (int)tmpSweet.ColoredComponent.Color + "|";
                    }
                    else
                    {
                        data = data + "-" + "|";
                    }
                }

                n++;
            }
        }
    }

    public void newHead(bool isShow, int colorType, Vector3 thisVector)
    {
        // Shows newHeadImage at the given position with the icon from DBPadbead entry 30001 +
        // colorType, scaled to 1.15.
        if (isShow)
        {
            newHeadImage.gameObject.SetActive(true);
            DBPadbead t_padbead = DBPadbead.Get(30001 + colorType);
            newHeadImage.sprite = UtilPic.setUGUISprite("UI/zdui/" + t_padbead.icon);
            newHeadImage.transform.position = thisVector;
            newHeadImage.transform.localScale = new Vector3(1.15f, 1.15f, 1.15f);
        }
        else
        {
            // Scale is set back to 1 before hiding, so the next show starts from the normal size.
            newHeadImage.transform.localScale = new Vector3(1, 1, 1);
            newHeadImage.gameObject.SetActive(false);
        }
    }

    public Image newHeadImage;


    /// <summary>
    /// 敌方回合 转珠的方法 、
    /// </summary>
    /// <param name="itGameSweetList"></param>
    public void restore(List<GameSweet> itGameSweetList)
    {
        // Recolors the existing 6 by 5 board in row-major order from the list's colors; the bead
        // objects stay in place. The list needs at least 30 entries.
        List<int> intList = new List<int>();
        foreach (GameSweet tmp_itGameSweetList in itGameSweetList)
        {
            intList.Add((int)tmp_itGameSweetList.ColoredComponent.Color);
        }

        Log.log("设置转珠数据");

        int i = 0;
        // Rows are the outer loop, so list item i goes to x = i % 6, y = i / 6.
        for (int y = 0; y < 5; y++)
        {
            for (int x = 0; x < 6; x++)
            {
                Sweets[x, y].ColoredComponent.SetColor((ColorSweet.ColorType)intList[i]);
                i++;
            }
        }
    }


    public void novieveType()
    {
        // Clears the novice state of every cell on the fixed 6 by 5 board and sets its sorting
        // layer to 3.
        for (int y = 0; y < 5; y++)
        {
            for (int x = 0; x < 6; x++)
            {
                Sweets[x, y].setMyNovieveType(global::novieveType.novieveTypeEmpty);
                Sweets[x, y].setSweetOrderLayer(3);
            }
        }
    }

    /// <summary>
    /// 珠子珠子触摸并且重置了之后;
    /// </summary>
    public void restorePearlList()
    {
        // Applies padnovice's exchange data to the current grid again.
        padnovice.setPearlList(padnovice.exchangeData(), Sweets);
    }

    /// <summary>
    /// Shown by setTheInitialEliminDate when a scripted tutorial layout is used.
    /// </summary>
    public GameObject masknovice; //全局点击遮罩层
    /// <summary>
    /// Incremented once per group cleared in ClearAllMatchedSweet.
    /// </summary>
    int roundCount; //统计轮数
    /// <summary>
    /// Incremented on every ClearAllMatchedSweet call, whether or not a group is found.
    /// </summary>
    int clearCount; //控制数据清除
}
