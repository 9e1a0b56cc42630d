using UnityEngine;

/// <summary>
/// One orb of the 6x5 board: its cell (X, Y), its kind, and its parts (MovedSweet moves it,
/// ColorSweet colours it, ClearedSweet clears it; an EMPTY cell has none of them). It also takes
/// the player's drag: press an orb, move it over other cells (each cell entered swaps with it,
/// GameManager.cycleReplace), and let go, which ends the move and starts the clear
/// (GameManager.ReleaseSweet_2). A move lasts at most turnTime seconds.
/// </summary>
public class GameSweet : MonoBehaviour
{
    /// <summary>The gauge of GameManager.setTurnBasedTime counts a 7-second move.</summary>
    public const float turnTime = 7f;

    private static int nextId;
    /// <summary>The orb being dragged, if any.</summary>
    private static GameSweet dragged;

    private int id;
    private int x;
    private int y;
    private GameManager.SweetsType type;
    private MovedSweet movedComponent;
    private ColorSweet coloredComponent;
    private ClearedSweet clearedComponent;
    private novieveType novieve = novieveType.novieveTypeEmpty;
    private float dragTime;
    private bool moved;

    /// <summary>The board the orb is on (set by Init).</summary>
    public GameManager gameManager { get; private set; }

    public int X
    {
        get { return x; }
        set
        {
            if (CanMove())
            {
                x = value;
            }
        }
    }

    public int Y
    {
        get { return y; }
        set
        {
            if (CanMove())
            {
                y = value;
            }
        }
    }

    public GameManager.SweetsType Type
    {
        get { return type; }
    }

    public MovedSweet MovedComponent
    {
        get { return movedComponent; }
    }

    public ColorSweet ColoredComponent
    {
        get { return coloredComponent; }
    }

    public ClearedSweet ClearedComponent
    {
        get { return clearedComponent; }
    }

    public novieveType myNovieveType
    {
        get { return novieve; }
    }

    private void Awake()
    {
        id = ++nextId;
        // The parts are read from the components the orb really has, so an EMPTY cell stays
        // without them.
        foreach (Component c in GetComponents<Component>())
        {
            if (c is MovedSweet) movedComponent = (MovedSweet)c;
            else if (c is ColorSweet) coloredComponent = (ColorSweet)c;
            else if (c is ClearedSweet) clearedComponent = (ClearedSweet)c;
        }
    }

    public int getId()
    {
        return id;
    }

    public bool CanMove()
    {
        return movedComponent != null;
    }

    public bool CanColor()
    {
        return coloredComponent != null;
    }

    public bool CanClear()
    {
        return clearedComponent != null;
    }

    public void Init(int _x, int _y, GameManager _gameManager, GameManager.SweetsType _type)
    {
        x = _x;
        y = _y;
        gameManager = _gameManager;
        type = _type;
    }

    public void setMyNovieveType(novieveType _type)
    {
        novieve = _type;
    }

    /// <summary>
    /// Draw order of the orb's picture: 3 on the board, 5 for the orbs of a tutorial path, which
    /// then show above the tutorial mask.
    /// </summary>
    public void setSweetOrderLayer(int order)
    {
        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            spriteRenderer.sortingOrder = order;
        }
    }

    private bool canTouch()
    {
        if (gameManager == null || type != GameManager.SweetsType.NORMAL)
        {
            return false;
        }
        if (!PadGameVariable.isTheBattle || PadGameVariable.gameOver || PadGameVariable.DragAndDrop)
        {
            return false;
        }
        return BattleTurnSystem._instance == null || !BattleTurnSystem._instance.isMapRunning;
    }

    private void OnMouseDown()
    {
        if (!canTouch())
        {
            return;
        }
        dragged = this;
        dragTime = 0;
        moved = false;
        PadGameVariable.DragAndDrop = true;
        gameManager.PressSweet(this);
        gameManager.setTurnBasedTime(turnTime);
    }

    private void OnMouseEnter()
    {
        if (dragged == null || dragged == this || type != GameManager.SweetsType.NORMAL)
        {
            return;
        }
        Vector3 cell = gameManager.CorrectPositon(x, y);
        if (gameManager.cycleReplace(cell.x, cell.y))
        {
            dragged.moved = true;
        }
    }

    private void OnMouseUp()
    {
        if (dragged == this)
        {
            endDrag();
        }
    }

    private void Update()
    {
        if (dragged != this)
        {
            return;
        }
        dragTime += Time.deltaTime;
        if (dragTime >= turnTime)
        {
            endDrag();
        }
        else
        {
            gameManager.setTurnBasedTime(turnTime - dragTime);
        }
    }

    /// <summary>
    /// Ends the move. An orb that was moved ends the player's turn: the board clears and refills
    /// and the battle turn follows; an orb only pressed goes back to its cell.
    /// </summary>
    private void endDrag()
    {
        dragged = null;
        PadGameVariable.DragAndDrop = false;
        gameManager.setTurnBasedTime(0);
        if (!moved)
        {
            movedComponent.Move(x, y, gameManager.fillTime_2);
            return;
        }
        PadGameVariable.isTheBattle = false;
        gameManager.EnterSweet(this);
        gameManager.ReleaseSweet_2(true);
    }
}
