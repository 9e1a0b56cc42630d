/// <summary>
/// Fixed ids of the pad client's data.
/// </summary>
public class gameEnum
{
    /// <summary>
    /// The three tutorial stages (DBInfochapter ids); GameManager and padnovice test the same ids
    /// as literals.
    /// </summary>
    public enum checkPointId
    {
        huiSuSheng_1_1 = 91001,
        huiSuSheng_1_2 = 91002,
        huiSuSheng_1_3 = 91003,
    }
}
