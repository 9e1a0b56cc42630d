/// <summary>UI sound ids passed to BriraTroHelper.PlaySound (1 is the button click).</summary>
public static class SoundListEnum
{
    /// <summary>Closing a frame.</summary>
    public const int MUSIC_FRAME_SHUTDOWN = 2;
}
