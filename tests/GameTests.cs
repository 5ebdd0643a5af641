using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Each test starts a new game through the example's scenes, and clicks its buttons.
public class GameTests
{
    static Dictionary<string, string[]> walkTo = new Dictionary<string, string[]>
    {
        { "Trophy_Room", new string[] { "EnterCastle", "Forwards", "Forwards", "Forwards" } },
        { "Armoury", new string[] { "EnterCastle", "Forwards", "Right", "Forwards", "Forwards" } },
        { "Torture_Chamber", new string[] { "EnterCastle", "Forwards", "Left", "Forwards", "Forwards" } },
    };

    StringWriter output = new StringWriter();
    PlayerCheck check;

    public GameTests()
    {
        Console.SetOut(output);
        Game.Start();
        check = Player.GetInstance.GetComponent<PlayerCheck>();
    }

    void Press(params string[] buttons)
    {
        foreach (string button in buttons)
        {
            Game.Click(button);
            Game.Run(5f);
        }
    }

    // The sounds and lines printed since the last call.
    string Heard()
    {
        string heard = output.ToString();
        output.GetStringBuilder().Clear();
        return heard;
    }

    static float SecondsUntil(Func<bool> condition)
    {
        int frames = 0;
        while (!condition() && frames < 100)
        {
            Engine.RunFrame();
            frames++;
        }
        return frames * Time.deltaTime;
    }

    static Transform PlayerTransform()
    {
        return Player.GetInstance.GetComponent<Transform>();
    }

    [Fact]
    public void DamageMovesTheHealthBarAndDeathDestroysThePlayer()
    {
        MessageHandler messageHandler = Player.GetInstance.GetComponent<MessageHandler>();
        Slider slider = Player.GetInstance.GetComponent<HealthUI>().slider;
        DamageData damage = new DamageData();
        damage.damage = 30;
        Assert.True(messageHandler.GiveMessage(MessageTypes.DAMAGE, null, damage));
        Assert.Equal(0.7f, slider.value, 5);

        messageHandler.messages.Remove(MessageTypes.DAMAGE);
        Assert.False(messageHandler.GiveMessage(MessageTypes.DAMAGE, null, damage));
        Assert.Equal(0.7f, slider.value, 5);

        messageHandler.messages.Add(MessageTypes.DAMAGE);
        damage.damage = 100;
        messageHandler.GiveMessage(MessageTypes.DAMAGE, null, damage);
        Game.Run(0.1f);
        Assert.Equal(0f, slider.value);
        Assert.False(Player.GetInstance);
    }

    [Fact]
    public void EnteringTheCastleLoadsTheCorridor()
    {
        Heard();
        Press("EnterCastle");
        Assert.Equal("Corridor", SceneManager.activeScene);
        Assert.Equal(Vector3.zero, PlayerTransform().position);
        Assert.Equal(Vector3.zero, PlayerTransform().eulerAngles);
        string heard = Heard();
        Assert.Contains("Sound: stinger plays", heard);
        Assert.Contains("Sound: atmosphere plays", heard);
    }

    [Fact]
    public void RunningAwayQuitsTheGame()
    {
        Press("RunAway");
        Assert.True(Game.quit);
    }

    [Fact]
    public void WalkingStepsTenUnitsTheWayThePlayerFacesAndNeverIntoAWall()
    {
        Press("EnterCastle", "Left", "Forwards");
        Assert.Equal(new Vector3(0, 270, 0), PlayerTransform().eulerAngles);
        Assert.Equal(Vector3.zero, PlayerTransform().position);

        Press("Right", "Forwards", "Right", "Forwards");
        Assert.Equal(new Vector3(0, 90, 0), PlayerTransform().eulerAngles);
        Assert.Equal(new Vector3(10, 0, 10), PlayerTransform().position);

        Press("Backwards", "Forwards");
        Assert.Equal(new Vector3(0, 270, 0), PlayerTransform().eulerAngles);
        Assert.Equal(new Vector3(0, 0, 10), PlayerTransform().position);

        // A press while the last turn or step is under way is not taken.
        Game.Click("Left");
        Press("Left");
        Assert.Equal(new Vector3(0, 180, 0), PlayerTransform().eulerAngles);
        Game.Click("Forwards");
        Press("Forwards");
        Assert.Equal(Vector3.zero, PlayerTransform().position);
    }

    [Fact]
    public void ADoorOpensItsRoomTwoSecondsLaterAndLeavingPutsThePlayerBack()
    {
        Press("EnterCastle", "Forwards", "Forwards");
        Game.Click("Forwards");
        SecondsUntil(() => output.ToString().Contains("door open"));
        Assert.InRange(SecondsUntil(() => output.ToString().Contains("trophy room sound plays")), 2f, 2.2f);
        Assert.Equal("Trophy_Room", SceneManager.activeScene);

        Heard();
        Press("Leave");
        Assert.Equal("Corridor", SceneManager.activeScene);
        Assert.Equal(new Vector3(0, 0, 20), PlayerTransform().position);
        Assert.Equal(new Vector3(0, 180, 0), PlayerTransform().eulerAngles);
        string heard = Heard();
        Assert.Contains("Sound: atmosphere plays", heard);
        Assert.DoesNotContain("stinger", heard);
    }

    [Theory]
    [InlineData("Trophy_Room", true, "Corridor")]
    [InlineData("Armoury", true, "Corridor")]
    [InlineData("Torture_Chamber", false, "Corridor")]
    [InlineData("Torture_Chamber", true, "Torture_Chamber")]
    public void EntranceChecksSendThePlayerBackUntilARoomIsDone(string room, bool roomOneCheck, string scene)
    {
        check.roomOneCheck = roomOneCheck;
        check.roomThreeCheck = false;
        Press(walkTo[room]);
        Assert.Equal(scene, SceneManager.activeScene);
    }

    [Fact]
    public void ArmourySearchFindsItsRelicOnceRoomOnesFightIsUsed()
    {
        Press(walkTo["Armoury"]);
        Assert.Equal("Armoury", SceneManager.activeScene);
        Press("Search");
        Assert.Equal("Corridor", SceneManager.activeScene);

        check.roomOneFightUsed = true;
        Press("Backwards", "Forwards", "Search");
        Assert.Equal("Armoury", SceneManager.activeScene);
        Assert.True(check.relicTwoAvailable);
        Assert.True(check.roomTwoCheck);

        foreach (string button in new string[] { "Fight", "Leave", "ExitRoom" })
        {
            Press(button);
            Assert.Equal("Corridor", SceneManager.activeScene);
            Press("Backwards", "Forwards");
        }
    }

    [Fact]
    public void TortureChamberTauntsThenBattlesAndItsSearchNeedsRoomTwo()
    {
        Press("EnterCastle", "Forwards", "Left", "Forwards");
        Game.Click("Forwards");
        SecondsUntil(() => output.ToString().Contains("torture chamber taunt plays"));
        Assert.InRange(SecondsUntil(() => output.ToString().Contains("battle plays")), 3.9f, 4.1f);
        Press("Search");
        Assert.Equal("Corridor", SceneManager.activeScene);

        check.roomTwoCheck = true;
        Press("Backwards", "Forwards", "Search", "Fight");
        Assert.Equal("Torture_Chamber", SceneManager.activeScene);
        Assert.True(check.relicThreeAvailable);

        Heard();
        Press("Leave");
        Assert.Contains("Sound: battle stops", Heard());
        Assert.Equal("Corridor", SceneManager.activeScene);
    }

    [Fact]
    public void TrophyRoomFightHurtsThePlayerAndLetsSearchFindTheRelic()
    {
        Press(walkTo["Trophy_Room"]);
        Press("Search");
        Assert.Equal("Corridor", SceneManager.activeScene);

        Press("Backwards", "Forwards", "Fight");
        Assert.True(check.roomOneFightUsed);
        Assert.Equal(0.75f, Player.GetInstance.GetComponent<HealthUI>().slider.value, 5);
        Press("Search");
        Assert.Equal("Trophy_Room", SceneManager.activeScene);
        Assert.True(check.relicOneAvailable);

        Heard();
        Game.Click("Leave");
        Assert.Contains("Sound: trophy room taunt plays", Heard());
        Assert.InRange(SecondsUntil(() => output.ToString().Contains("Sound: trophy room sound stops")), 2.5f, 2.7f);
        Assert.Equal("Corridor", SceneManager.activeScene);
    }

    [Fact]
    public void MusicAndSoundTogglesSilenceTheirOwnSoundsUntilToggledAgain()
    {
        Heard();
        Press("ToggleMusic", "EnterCastle", "Forwards");
        string heard = Heard();
        Assert.DoesNotContain("Sound: stinger", heard);
        Assert.DoesNotContain("Sound: atmosphere", heard);
        Assert.Contains("Sound: walking plays", heard);

        Game.Start();
        Press("ToggleSounds", "EnterCastle", "Forwards");
        Assert.DoesNotContain("Sound: walking", Heard());

        Game.Start();
        Press("ToggleMusic", "ToggleSounds", "EnterCastle", "Forwards");
        heard = Heard();
        Assert.Contains("Sound: stinger plays", heard);
        Assert.Contains("Sound: atmosphere plays", heard);
        Assert.Contains("Sound: walking plays", heard);
    }

    [Fact]
    public void SpiralsTurnAboutZEachFrame()
    {
        Spirals spirals = GameObject.Find("Menu").GetComponent<Spirals>();
        Vector3 white = spirals.whiteSpiralTransform.eulerAngles;
        Vector3 grey = spirals.greySpiralTransform.eulerAngles;
        Vector3 black = spirals.blackSpiralTransform.eulerAngles;
        Game.Run(0.1f);
        Assert.Equal(1f, spirals.whiteSpiralTransform.eulerAngles.z - white.z, 4);
        Assert.Equal(0.6f, spirals.greySpiralTransform.eulerAngles.z - grey.z, 4);
        Assert.Equal(0.3f, spirals.blackSpiralTransform.eulerAngles.z - black.z, 4);
    }
}
