using UnityEngine;

/// <summary>
/// Turn state of the small player-versus-enemy scene (object "TurnSystem"): while the game runs,
/// the player acts when isWaitForPlayer is set and the enemy when isEnemyAction is set
/// (PlayerControl and EnemyControl hand the turn to each other).
/// </summary>
public class TurnControl : MonoBehaviour
{
    public enum GameState
    {
        Start,
        Game,
        Over,
    }

    public GameState currentState = GameState.Start;
    public bool isWaitForPlayer;
    public bool isEnemyAction;

    private void Start()
    {
        // The player moves first.
        currentState = GameState.Game;
        isWaitForPlayer = true;
        isEnemyAction = false;
    }
}
