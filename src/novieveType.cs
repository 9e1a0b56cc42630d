/// <summary>
/// Tutorial state of an orb on the board: the orb the tutorial path starts on, the orbs it passes
/// and the orb it ends on (padnovice.setPearlList), or none.
/// </summary>
public enum novieveType
{
    novieveTypeEmpty,
    novieveTypeStarting,
    novieveTypeMiddle,
    novieveTypeExchange,
}
