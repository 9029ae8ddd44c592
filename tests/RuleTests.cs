/*
 * Pins down the rules behind the gameplay with hand-set numbers: levels built with chosen factors,
 * Clicked messages with a case no button takes, and PlayerPrefs values changed between taps.
 * Results are read only through texts, saved values, statics and positions, after the frames Host
 * needs to run the scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

// The rules and branches that the game rests on.
public class RuleTests : GameTest
{
    [Fact]
    public void PointsFollowTheDifficultyGroupAndTheWrongHits()
    {
        Player player = Scene(3);
        // The effect is taken out of the scene, so it does not play and each level only clones it.
        Transform effect = Host.Prefab(Obj("Effect"));
        int total = 0;
        // Each tuple gives the two factors, the wrong hits before the right one and the points
        // added: 5 and 1 with no miss adds 10, 3 and 2 with one miss 30, 8 and 9 with two misses
        // 45, so the total runs 10, 40, 85.
        foreach (var (primary, secound, wrongHits, points) in new[] { (5, 1, 0, 10), (3, 2, 1, 30), (8, 9, 2, 45) })
        {
            LevelManager level = Level("Hand", effect);
            level.AdventureMode = true;
            level.PrimaryNumber = primary;
            level.SecoundNumber = secound;
            Host.Frame();
            Play(player, level, wrongHits);
            Assert.Equal(total += points, int.Parse(player.PlayerPoints.text));
        }
    }

    [Fact]
    public void WrongTargetsAreOtherMultiplesAndRandomTablesAreChosenPerLevelOrOnce()
    {
        // SelectedNumber -2 picks one table between 1 and 9 for the whole track and writes it
        // back; 80 questions give many levels to check it on.
        LevelManager.SelectedNumber = -2;
        MainManager.Levels = 80;
        Scene(1);
        int table = LevelManager.SelectedNumber;
        Assert.InRange(table, 1, 9);
        Assert.All(Levels(), l => Assert.Equal(table, l.PrimaryNumber));
        foreach (LevelManager level in Levels())
        {
            int[] values = Targets(level).Select(t => t.Value).ToArray();
            // Three distinct targets, all multiples of the table, and the right one is the table
            // times the second factor.
            Assert.Equal(3, values.Distinct().Count());
            Assert.All(values, v => Assert.Equal(0, v % table));
            Assert.Equal(table * level.SecoundNumber, Targets(level).Single(t => t.CorrectAnswer).Value);
        }

        Application.LoadLevel(1);
        Host.Frame();
        LevelManager.SelectedNumber = -1;
        MainManager.Levels = 20;
        Scene(1);
        // With -1 the static is left at -1 and the levels' tables differ, from 20 levels.
        Assert.Equal(-1, LevelManager.SelectedNumber);
        Assert.True(Levels().Select(l => l.PrimaryNumber).Distinct().Count() > 1);
    }

    [Fact]
    public void AClickForAnotherFunctionNoChangesNothing()
    {
        MenuWithShopOpen(3, 4, 8);
        PlayerPrefs.SetInt("Points", 1000);
        Touch("Nothing");
        foreach (string name in new[] { "Loader", "Bloom", "Quality", "ShowDelete", "RunQuit", "Blue" })
            GameObject.Find(name).SendMessage("Clicked", 9);
        Frames(30);
        // The buttons were built for 3, 4 and 8, yet with every message carrying case 9 the
        // statics keep GameTest's 1, 7 and 3.
        Assert.Equal(new[] { 1, 7, 3 }, new[] { MainManager.GameType, LevelManager.SelectedNumber, MainManager.Levels });
        Assert.Equal(new[] { 0, 0, 1000, 0, 1 }, new[] { Application.loadedLevel, QualitySettings.masterTextureLimit,
            PlayerPrefs.GetInt("Points"), PlayerPrefs.GetInt("BloomAndLensFlares"), PlayerPrefs.GetInt("SelectedSkin") });
        Assert.False(Host.QuitAsked);
        // Only after Case is set false does a Clicked 9 show the shop.
        Find<SetActive>("OpenShop").Case = false;
        GameObject.Find("OpenShop").SendMessage("Clicked", 9);
        Assert.True(Shown("Shop"));

        Scene(1);
        GameObject.Find("Pause").SendMessage("Clicked", 9);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TimeModeRunsOutOnceAndAddsALevelAheadOnlyNearTheEnd()
    {
        // A timer of 2 ends the run within the test: after 25 frames the bar has fallen by at
        // least 20 without reaching 1, the points are saved by frame 105, and 50 more frames
        // change nothing.
        Player.OriginalTimer = 2;
        Player player = Scene(2);
        Contact(player, Levels()[1]);
        Assert.Equal(4, Levels().Count);
        Play(player, Levels()[2], 0);
        // Entering level 1 keeps 4 levels; finishing level 2, next to the end, adds a fifth at z
        // 96.
        Assert.Equal(new float[] { 0, 24, 48, 72, 96 }, Levels().Select(l => l.transform.position.z));
        var bar = player.Progress.GetComponent<ProgressPar>();
        float left = bar.Value;
        Frames(25);
        Assert.InRange(bar.Value, 1, left - 20);
        Assert.Null(Text("PointsGet"));

        Frames(80);
        string got = player.PlayerPoints.text;
        Assert.Equal("Points Get : " + got, Text("PointsGet"));
        Assert.Equal(got, PlayerPrefs.GetInt("Points").ToString());
        Frames(50);
        Assert.Equal(got, PlayerPrefs.GetInt("Points").ToString());
    }

    [Fact]
    public void TheJumpWaitsOutItsTimerAndAFallReturnsToTheLastCheckpoint()
    {
        Player player = Scene(3);
        Rigidbody ball = player.rigidbody;
        var button = Find<JumpButton>("JumpButton");
        // Host clears buttonsDown after each frame, so each press lasts one frame.
        Input.buttonsDown.Add("Jump");
        Host.Frame();
        Assert.Equal(5, ball.velocity.y, 3);
        Assert.Equal(button.ZerolColor, button.guiTexture.color);
        Frames(240);
        Input.buttonsDown.Add("Jump");
        Host.Frame();
        // After 240 more frames a press still leaves y speed at 5; 15 frames later the button
        // shows FullColor and a press gives 10.
        Assert.Equal(5, ball.velocity.y, 3);
        Frames(15);
        Assert.Equal(button.FullColor, button.guiTexture.color);
        Input.buttonsDown.Add("Jump");
        Host.Frame();
        Assert.Equal(10, ball.velocity.y, 3);

        Contact(player, Levels()[0]);
        Contact(player, GameObject.Find("FallZone").transform);
        // A fall puts the ball at z 24 and stops it; after the Checkpoint moved to z 60 is
        // touched, a fall returns it there.
        Assert.Equal(new Vector3(0, 0, 24), player.transform.position);
        Assert.Equal(Vector3.zero, ball.velocity);
        GameObject.Find("Checkpoint").transform.position = new Vector3(0, 0, 60);
        Contact(player, GameObject.Find("Checkpoint").transform);
        Contact(player, GameObject.Find("FallZone").transform);
        Assert.Equal(new Vector3(0, 0, 60), player.transform.position);
    }

    [Fact]
    public void BuyingTakesTheWholeCostOnceAndOnlyABoughtItemCanBeUsed()
    {
        PlayerPrefs.SetInt("FirstTime", 3);
        MenuWithShopOpen();
        PlayerPrefs.SetInt("Points", 99);
        Touch("UseBlue");
        Touch("BuyBlue");
        // With 99 points, one short of the 100 price, neither use nor buy changes anything.
        Assert.Equal(new[] { 0, 99, 0 }, new[] { "SelectedSkin", "Points", "ColoredBall2" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("100", Text("BluePrice"));
        PlayerPrefs.SetInt("Points", 100);
        Touch("BuyBlue");
        // Exactly 100 buys it, leaving 0 and ColoredBall2 at 1; a second buy with 100 again takes
        // nothing.
        Assert.Equal(new[] { 0, 1 }, new[] { "Points", "ColoredBall2" }.Select(PlayerPrefs.GetInt));
        PlayerPrefs.SetInt("Points", 100);
        Touch("BuyBlue");
        Assert.Equal(100, PlayerPrefs.GetInt("Points"));
    }
}
