/// <summary>
/// Class with one public method, print, whose body is empty.
/// </summary>
public class CallbackTest
{
    public void print()
    {
    }
}
