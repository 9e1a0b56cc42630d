using UnityEngine;
using Xunit;

/// <summary>The program's start: the pad client's StartGame scene logs in to the server on this machine.</summary>
public class StartTests
{
    [Fact]
    public void StartGame_logs_in_and_shows_the_start_button()
    {
        GameHost.Server("{\"army.armyUserLogin\": {\"data\": {\"ArmyUser\": {\"userId\": 7, \"deviceId\": \"d\"}}}}");
        PadGameVariable.userId = 0;
        GameHost.Load("StartGame");

        Assert.True(GameHost.RunUntil(() => PadGameVariable.userId == 7));
        GameHost.Run(0.2);
        Assert.Contains("army.armyUserLogin", GameHost.Requests);
        Assert.True(GameHost.Find("GameLoadInitial/button").activeSelf);
    }
}
