/*
 * Drives the game as Unity would, through Scenes' builders, taps and Host.Frame, then reads texts,
 * saved PlayerPrefs values, statics, positions and velocities. Each test counts on GameTest's
 * constructor for the same starting statics and an empty scene, and on Frame's order: Awake and
 * Start before Update, coroutines after, bodies moved last. Because a level load clears the scene
 * only as a Frame ends, a frame is stepped after Application.LoadLevel before the next scene is
 * built.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

// One test for each thing the game does, driven as the host drives it.
public class GameplayTests : GameTest
{
    [Fact]
    public void FirstLaunchSetsUpTheSavedDataOnceAndDeleteDataWipesIt()
    {
        // Points is set before the menu's first frame so the first assert shows that setup
        // overwrites it: 150 is expected, not 5.
        PlayerPrefs.SetInt("Points", 5);
        Menu(1, 7, 3);
        Host.Frame();
        // Each key is read in turn, so the expected array must keep the keys' order.
        Assert.Equal(new[] { 1, 1, 1, 150 }, new[] { "ColoredBall1", "SelectedSkin", "Level", "Points" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("150", Text("Points"));
        Assert.True(Shown("FreeNotice"));
        Assert.False(Shown("FullOnly"));

        // The relaunch: the Frame after LoadLevel(0) clears the old menu, and the fresh menu,
        // built with Level 4 saved, is expected to show Points 250.
        PlayerPrefs.SetInt("Level", 4);
        Application.LoadLevel(0);
        Host.Frame();
        Menu(1, 7, 3);
        Host.Frame();
        Assert.Equal(new[] { 4, 250 }, new[] { "Level", "Points" }.Select(PlayerPrefs.GetInt));

        Touch("Delete");
        // Delete needs two frames before Points reads 0, both saved and on screen.
        Frames(2);
        Assert.Equal(0, PlayerPrefs.GetInt("Points"));
        Assert.Equal("0", Text("Points"));
    }

    [Fact]
    public void MenuTapsReachTheirScripts()
    {
        Menu(1, 7, 3);
        Host.Frame();
        Assert.True(Find<Animation>("Title").IsPlaying("Intro"));
        Touch("ShopButton");
        Assert.True(Shown("Shop"));
        Touch("QuitButton");
        // QuitAsked stays false until the next Frame, so the quit is carried out in a later step
        // of the frame and not in the tap itself.
        Assert.False(Host.QuitAsked);
        Host.Frame();
        Assert.True(Host.QuitAsked);

        Touch("Start");
        // The load from Start is delayed: still level 0 after 20 frames, level 1 after 30.
        Frames(20);
        Assert.Equal(0, Application.loadedLevel);
        Frames(10);
        Assert.Equal(1, Application.loadedLevel);

        Player player = Scene(1);
        Touch("PauseButton");
        Vector3 at = player.transform.position;
        // With the game paused the ball must not move in five frames, though Frame would otherwise
        // add its velocity of 1 along z.
        player.rigidbody.velocity = new Vector3(0, 0, 1);
        Frames(5);
        Assert.Equal(at, player.transform.position);
        Touch("ResumeButton");
        Assert.Equal(1, Time.timeScale);
        Touch("Menu");
        Assert.Equal(0, Application.loadedLevel);

        // A loader added by hand with both LoadNow flags set loads LevelNo 2 within two frames.
        var auto = Add<DelayedLevelLoader>("Auto");
        auto.LoadNow = auto.LoadNowOn = true;
        auto.LevelNo = 2;
        Frames(2);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void SetupTapsChooseTheGameAndGameTypeShowsItsObjects()
    {
        // The menu's buttons are built for mode 2, table -2 and 30 questions; after the taps and a
        // Clicked 3 the statics hold those values, and OriginalTimer, 100 from GameTest, reads 30.
        Menu(2, -2, 30);
        foreach (string button in new[] { "Type", "Table", "Questions" })
            Touch(button);
        GameObject.Find("Setup").SendMessage("Clicked", 3);
        Assert.Equal(new[] { 2, -2, 30 }, new[] { MainManager.GameType, LevelManager.SelectedNumber, MainManager.Levels });
        Assert.Equal(30, Player.OriginalTimer);

        // Mode 2 shows the Timer, which Levels mode hides in the next test.
        Application.LoadLevel(1);
        Host.Frame();
        Track();
        Host.Frame();
        Assert.True(Shown("Timer"));
    }

    [Fact]
    public void LevelsModeBuildsQuestionsPlusOneLevelsAndTheFinishAfterThem()
    {
        Scene(1);
        // With GameTest's 3 questions there are 4 levels, IDs 0 to 3, 24 apart along z, and the
        // finish follows at 96 with ID 4.
        Assert.Equal(new[] { 0, 1, 2, 3 }, Levels().Select(l => l.LevelID));
        Assert.Equal(new float[] { 0, 24, 48, 72 }, Levels().Select(l => l.transform.position.z));
        FinishManager finish = Host.All<FinishManager>().Single();
        Assert.Equal(96, finish.transform.position.z);
        Assert.Equal(4, finish.LevelID);
        Assert.Equal("1 3", Text("Mode") + " " + Text("Count"));
        Assert.False(Shown("Timer"));

        // Played again without choosing the count anew: the same track.
        Application.LoadLevel(1);
        Host.Frame();
        Scene(1);
        Assert.Equal(new[] { 0, 1, 2, 3 }, Levels().Select(l => l.LevelID));
    }

    [Fact]
    public void TheRightHitOpensTheDoorAndGivesTheLevelsPoints()
    {
        Player player = Scene(1);
        LevelManager level = Levels()[1];
        Contact(player, level);
        // SelectedNumber is 7 from GameTest, so the question reads 7X and one digit from 1 to 9;
        // the right target's value is 7 times that digit, e.g. 7X4 gives 28.
        Host.Frame();
        Assert.Matches("^7X[1-9]$", player.LevelAnswer.text);
        int product = 7 * int.Parse(player.LevelAnswer.text.Substring(2));
        Assert.Equal(product, Targets(level).Single(t => t.CorrectAnswer).Value);
        Assert.All(Targets(level), t => Assert.Equal(t.Value.ToString(), t.Text.text));

        Play(player, level, 0);
        Assert.Equal(player.LevelPoints.text, player.PlayerPoints.text);
        // Score converts to bool through Object, so this checks that every target is destroyed;
        // the door is destroyed too.
        Assert.DoesNotContain(Targets(level), t => t);
        Assert.False(level.Door);
    }

    [Fact]
    public void TiltKeysPadsAndBoostsMoveTheBall()
    {
        Input.acceleration = new Vector3(0.3f, 0.2f, 0);
        Player player = Scene(1);
        Rigidbody ball = player.rigidbody;
        // A tilt of 0.3 on x leaves the ball at rest for five frames while 0.6 moves it along x
        // only, so the tilt that starts motion lies between them.
        Frames(5);
        Assert.Equal(Vector3.zero, ball.velocity);
        Input.acceleration = new Vector3(0.6f, 0.2f, 0);
        Host.Frame();
        Assert.True(ball.velocity.x > 0 && ball.velocity.z == 0);
        Input.axes["Vertical"] = 1;
        Host.Frame();
        float z = ball.velocity.z;
        Assert.True(z > 0);
        Input.axes.Clear();
        // Stationary touches stand for a held finger: the pad raises z speed and the jump button
        // gives y speed.
        Touch("Pad", TouchPhase.Stationary);
        Assert.True(ball.velocity.z > z);
        Touch("JumpButton", TouchPhase.Stationary);
        Assert.True(ball.velocity.y > 0);
        float speed = ball.velocity.sqrMagnitude;
        Contact(player, GameObject.Find("SpeedBoost").transform);
        Assert.True(ball.velocity.sqrMagnitude > speed);
        // The pickup brings the points to 25 and leaves a cloned projectile moving at 2000 or more
        // along z.
        Contact(player, GameObject.Find("AnswerPickup").transform);
        Assert.Equal("25", player.PlayerPoints.text);
        Assert.Contains(Host.All<Rigidbody>(), r => r.gameObject.name == "Projectile(Clone)" && r.velocity.z >= 2000);

        Contact(player, Levels()[2]);
        Frames(200);
        // After entering level 2, at z 48, the camera settles at z 36 within 200 frames, twelve
        // less.
        Assert.Equal(36, player.PlayerCamera.position.z, 0);
    }

    [Fact]
    public void TheFinishSavesThePointsAndShowsWhatWasGotAndLost()
    {
        // Screen width is doubled from GameTest's 861 so that the bar's final width, 1722, can
        // only come from the screen.
        Screen.width = 1722;
        PlayerPrefs.SetInt("Level", 3);
        PlayerPrefs.SetInt("Points", 10);
        Player player = Scene(1);
        Contact(player, Levels()[2]);
        // LevelPoints on entry is the full value of the level; after one wrong hit PointsLost is
        // expected to show full minus got.
        int full = int.Parse(player.LevelPoints.text);
        Play(player, Levels()[2], 1);
        Host.Frame();
        Assert.Equal(50, player.Progress.GetComponent<ProgressPar>().Value);
        int got = int.Parse(player.PlayerPoints.text);

        Contact(player, Host.All<FinishManager>().Single());
        Assert.Equal("Points Get : " + got, Text("PointsGet"));
        Assert.Equal("Points Lost : " + (full - got), Text("PointsLost"));
        // The saved Points add got to the 10 already there, and the saved Level stays 3.
        Assert.Equal(10 + got, PlayerPrefs.GetInt("Points"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Frames(300);
        Assert.Equal(1722, player.Progress.pixelInset.width, 0);
    }

    [Fact]
    public void AdventureKeepsItsNumbersAndItsFinishUnlocksTheNextLevel()
    {
        PlayerPrefs.SetInt("FirstTime", 3);
        PlayerPrefs.SetInt("Level", 1);
        Player player = Scene(3);
        // Adventure mode has fixed questions: level 0 asks 3X5 and level 1 6X6.
        Assert.Equal(new[] { "3X5", "6X6" }, Levels().Select(l =>
        {
            Contact(player, l);
            return player.LevelAnswer.text;
        }));
        player.transform.position = new Vector3(0, 0, 40);
        Frames(200);
        // With the ball placed at z 40 the camera settles at z 28, twelve less, as in Levels mode.
        Assert.Equal(28, player.PlayerCamera.position.z, 0);

        Contact(player, Host.All<FinishManager>().Single());
        // Finishing with Level 1 saved raises it to 2, and the rebuilt adventure menu then shows
        // Play2.
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Touch("Menu");
        Menu(3, 7, 3);
        Host.Frame();
        Assert.True(Shown("Play2"));
    }

    [Fact]
    public void TheShopSellsWhatThePointsCoverAndTheBallWearsTheSelectedSkin()
    {
        PlayerPrefs.SetInt("FirstTime", 3);
        PlayerPrefs.SetInt("Points", 150);
        MenuWithShopOpen();
        Touch("BuyGold");
        // Gold costs 1000000, beyond the 150 points, so it stays unsold and keeps its price text.
        Assert.Equal("1000000", Text("GoldPrice"));
        Touch("BuyBlue");
        // Three values are joined so one assert checks the Blue price text, the item name and the
        // saved points together.
        Assert.Equal("Sold Blue Ball 150", Text("BluePrice") + " " + Text("ItemName") + " " + PlayerPrefs.GetInt("Points"));
        Touch("UseBlue");
        Host.Frame();
        Assert.Equal("Used", Text("BluePrice"));
        // Using Blue saves SelectedSkin 2, and the ball built in the next scene carries SkinID 2.
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedSkin"));

        Application.LoadLevel(1);
        Host.Frame();
        Scene(1);
        Assert.Equal(2, Host.All<BallSkin>().Single().SkinID);
    }

    [Fact]
    public void SettingsSwitchTheImageEffectsAndTheTextureQuality()
    {
        PlayerPrefs.SetInt("TextureQuality", 3);
        Menu(1, 7, 3);
        Frames(2);
        var quality = Find<ProgressPar>("Quality");
        // Saved quality 3 sets the texture limit to 3 and the bar to 70; Lower moves limit and
        // saved value to 4 and the bar to 60.
        Assert.Equal(3, QualitySettings.masterTextureLimit);
        Assert.Equal(70, quality.Value);
        Touch("Lower");
        Assert.Equal(4, QualitySettings.masterTextureLimit);
        Assert.Equal(4, PlayerPrefs.GetInt("TextureQuality"));
        Assert.Equal(60, quality.Value);

        Assert.Equal("Off", Find<GUITexture>("Bloom").texture.name);
        Touch("BloomButton");
        Assert.Equal(1, PlayerPrefs.GetInt("BloomAndLensFlares"));
        Assert.Equal("On", Find<GUITexture>("Bloom").texture.name);

        Application.LoadLevel(1);
        Host.Frame();
        Track();
        // Disabled before its first Frame, this controller gets Awake from Host but no Start or
        // Update; Bloom is expected to be on all the same.
        Host.All<ContSetBloomAndLensFlares>().Single().enabled = false;
        Host.Frame();
        Assert.True(Host.All<BloomAndLensFlares>().Single().enabled);
        Assert.False(Host.All<ContrastEnhance>().Single().enabled);
        PlayerPrefs.SetInt("ContrastEnhance", 1);
        Host.Frame();
        // ContrastEnhance follows its saved value on the very next frame.
        Assert.True(Host.All<ContrastEnhance>().Single().enabled);
    }
}
