// The start: plays the game through its scenes as Unity would host it, taps, tilt, keys and contacts standing in
// for the player, and prints what the scripts put on screen and save.
using System;
using System.Linq;
using UnityEngine;
using static Scenes;

public static class Program
{
    static void Say(string line) { Console.WriteLine(line); }

    static int Saved(string key) { return PlayerPrefs.GetInt(key); }

    public static int Main(string[] args)
    {
        // Defaults give mode 1, table 7 and 3 questions. Each argument overwrites the value at its
        // position, so "2 -1 30" means time mode, a random table for each question and 30 seconds.
        int[] a = { 1, 7, 3 };
        // More than three arguments fail here. The loop stops at the first argument that does not
        // parse.
        bool ok = args.Length <= 3;
        for (int i = 0; i < args.Length && ok; i++)
            ok = int.TryParse(args[i], out a[i]);
        int mode = a[0], table = a[1], questions = a[2];
        // Table accepts 1 to 10 and the two random codes -1 and -2. A table of 0 or below -2
        // prints the usage text and ends with exit code 2.
        if (!ok || mode < 1 || mode > 3 || table < -2 || table == 0 || table > 10 || questions < 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- [mode: 1 levels, 2 time, 3 adventure] " +
                "[table: 1 to 10, -1 random each question, -2 one random] [questions, or seconds in mode 2]");
            return 2;
        }

        Say("== Menu (scene 0), free build, first launch");
        Menu(mode, table, questions);
        // One frame lets the scripts just built in scene 0 run before their labels and saved
        // values are read.
        Host.Frame();
        Say($"saved: Points {Saved("Points")}, Level {Saved("Level")}, SelectedSkin {Saved("SelectedSkin")}, ColoredBall1 {Saved("ColoredBall1")}");
        Say($"LoadNumber shows Points: {Text("Points")}");
        Say($"FreeVersion: notice shown {Shown("FreeNotice")}, full-only part shown {Shown("FullOnly")}");
        Say($"FakeButtonClick -> PlayAnimation, Intro playing: {Find<Animation>("Title").IsPlaying("Intro")}");
        // Each tap is followed by a read of the selections. Nothing carries function 9, which none
        // of the four selectors on Setup (1 to 4) has.
        foreach (string button in new[] { "Type", "Table", "Questions", "Nothing" })
        {
            Touch(button);
            Say($"tap {button}: GameType {MainManager.GameType}, table {LevelManager.SelectedNumber}, questions {MainManager.Levels}, time {Player.OriginalTimer}");
        }
        Touch("Start");
        // The tap's own frame counts as the first. The loop stops after 99 more, so a load that
        // never comes cannot hold the run.
        int waited = 1;
        for (; Application.loadedLevel == 0 && waited < 100; waited++)
            Host.Frame();
        Say($"tap Start: DelayedLevelLoader loads scene {Application.loadedLevel} after {waited} frames");

        Say(mode == 3 ? "== Adventure (scene 1)" : "== Track (scene 1)");
        Player player = mode == 3 ? Adventure() : Track();
        // This tilt is the resting value: Moves tilts further and then sets it back to exactly
        // this.
        Input.acceleration = new Vector3(0.3f, 0.2f, 0);
        Frames(2);
        Say($"skins shown: {string.Join(" ", Host.All<BallSkin>().Select(s => s.SkinID))}");
        Say($"camera: BloomAndLensFlares {Host.All<BloomAndLensFlares>()[0].enabled}, ContrastEnhance {Host.All<ContrastEnhance>()[0].enabled}");
        Say($"timer shown (GameType 2): {Shown("Timer")}");
        if (mode == 3)
        {
            Contact(player, GameObject.Find("Checkpoint").transform);
            Say("AdventureLevel: checkpoint reached");
        }
        else
            Say($"MainManager: mode {Text("Mode")}, count {Text("Count")}");
        // Time mode plays four levels. In other modes the LevelManager count is read again on each
        // pass, so levels that appear during play extend the loop.
        for (int i = 0; i < (mode == 2 ? 4 : Host.All<LevelManager>().Count); i++)
        {
            // The levels are sorted by LevelID on every pass, because the set can change after
            // each level is played.
            var levels = Host.All<LevelManager>().OrderBy(l => l.LevelID).ToList();
            Say($"track: {levels.Count} levels, at z {string.Join(" ", levels.Select(l => l.transform.position.z))}");
            Play(player, levels[i]);
            // The movement checks run once, during the second level.
            if (i == 1)
                Moves(player);
        }
        var bar = player.Progress.GetComponent<ProgressPar>();
        Say($"progress bar: value {bar.Value:F0}, width {player.Progress.pixelInset.width:F0} of {Screen.width}");
        // In time mode every 50 frames are reported as one second. Waiting stops when the finish
        // text appears or one second past the chosen time. Other modes end by touching the finish.
        if (mode == 2)
            for (int second = 1; Text("PointsGet") == null && second <= questions + 1; second++)
            {
                Frames(50);
                Say($"{second} s: time left {bar.Value:F0}");
            }
        else
            Contact(player, Host.All<FinishManager>()[0]);
        Say($"finish screen: {Text("PointsGet")}, {Text("PointsLost")}");
        Say($"saved: Points {Saved("Points")}, Level {Saved("Level")}");
        // The ToMenu loader has LoadNow set, so scene 0 is rebuilt right after this tap without
        // the wait used for Start.
        Touch("Menu");

        Say($"== Menu (scene {Application.loadedLevel})");
        Menu(mode, table, questions);
        Host.Frame();
        Say($"LoadNumber shows Points: {Text("Points")}");
        Say($"LevelLock: level 1 open {Shown("Play1")}, level 2 open {Shown("Play2")}");
        Touch("ShopButton");
        Host.Frame();
        Say($"SetActive opens the shop: Gold costs {Text("GoldPrice")}, Blue costs {Text("BluePrice")}");
        foreach (string button in new[] { "BuyGold", "BuyBlue", "UseBlue" })
        {
            Touch(button);
            Say($"tap {button}: Gold {Text("GoldPrice")}, Blue {Text("BluePrice")}, item {Text("ItemName")}, Points {Saved("Points")}, SelectedSkin {Saved("SelectedSkin")}");
        }
        Say($"settings: BloomAndLensFlares {Saved("BloomAndLensFlares")} ({Find<GUITexture>("Bloom").texture.name})");
        Touch("BloomButton");
        Say($"tap BloomButton: BloomAndLensFlares {Saved("BloomAndLensFlares")} ({Find<GUITexture>("Bloom").texture.name})");
        Touch("Lower");
        Say($"tap Lower: texture limit {QualitySettings.masterTextureLimit}, saved {Saved("TextureQuality")}, bar {Find<ProgressPar>("Quality").Value}");
        // Delete only activates the hidden DeleteData object. The extra frame lets it run before
        // the saved values are read.
        Touch("Delete");
        Host.Frame();
        Say($"DeleteData: Points {Saved("Points")}, Level {Saved("Level")}, ColoredBall2 {Saved("ColoredBall2")}, FirstTime {Saved("FirstTime")}");
        // QuitButton calls Clicked on the disabled Quit component through RunFunction. The quit
        // request read after the next frame also sets the exit code: 0 if asked, 1 if not.
        Touch("QuitButton");
        Host.Frame();
        Say($"Quit: the game asked to end: {Host.QuitAsked}");
        return Host.QuitAsked ? 0 : 1;
    }

    // The ball enters the level, then hits its targets in their order until the door opens.
    static void Play(Player player, LevelManager level)
    {
        // The level's trigger is entered first. The frame after it lets the level set its question
        // and target texts before they are printed.
        Contact(player, level);
        Host.Frame();
        Score[] targets = Targets(level);
        Say($"level {level.LevelID}: {player.LevelAnswer.text} for {player.LevelPoints.text} points, targets {string.Join(" ", targets.Select(t => t.Text.text))}");
        // The predicate ignores the target and tests the door lazily before each hit. Once the
        // door is destroyed, the remaining targets are skipped.
        foreach (Score target in targets.Where(t => level.Door))
        {
            Contact(player, target);
            Say($"  hit {target.Value}: level points {player.LevelPoints.text}, player points {player.PlayerPoints.text}, door open {!level.Door}");
        }
    }

    // Once each: tilt, arrow key, Control pad, jump, speed boost, bonus pickup, shooter, pause and a fall.
    static void Moves(Player player)
    {
        Rigidbody ball = player.rigidbody;
        // The ball is stopped first, so the ten frames at the resting tilt show whether that tilt
        // alone moves it.
        ball.velocity = Vector3.zero;
        Frames(10);
        Say($"tilt held at its start: velocity {ball.velocity}");
        Input.acceleration = new Vector3(0.6f, 0.2f, 0);
        Frames(10);
        Input.acceleration = new Vector3(0.3f, 0.2f, 0);
        Say($"tilt right: velocity {ball.velocity}");
        // The axis is held for one frame only. Clearing it keeps it from acting in later steps.
        Input.axes["Vertical"] = 1;
        Host.Frame();
        Input.axes.Clear();
        Say($"arrow key up: velocity {ball.velocity}");
        Touch("Pad", TouchPhase.Stationary);
        Say($"Control pad: velocity {ball.velocity}");
        Say($"jump button colour {Find<GUITexture>("JumpButton").color}");
        Touch("JumpButton", TouchPhase.Stationary);
        Say($"JumpButton: velocity {ball.velocity}, colour {Find<GUITexture>("JumpButton").color}");
        Input.buttonsDown.Add("Jump");
        Host.Frame();
        Say($"jump key while waiting: velocity {ball.velocity}");
        Contact(player, GameObject.Find("SpeedBoost").transform);
        Say($"SpeedBoost: velocity {ball.velocity}");
        Contact(player, GameObject.Find("AnswerPickup").transform);
        Say($"AnswerPickup: player points {player.PlayerPoints.text}");
        // First throws if no clone of the Projectile prefab exists by now.
        Rigidbody shot = Host.All<Rigidbody>().First(r => r.gameObject.name == "Projectile(Clone)");
        Say($"ProjectileShooter: shot at {shot.velocity.z:F0} forward, reload {Find<ProjectileShooter>("Shooter").ShootReloadTimer:F1}");
        Touch("PauseButton");
        Vector3 at = player.transform.position;
        // The position taken before pausing is compared after ten paused frames and again after
        // resume.
        Frames(10);
        Say($"paused: time scale {Time.timeScale}, ball moved {(player.transform.position - at).sqrMagnitude > 0}");
        Touch("ResumeButton");
        Say($"resumed: time scale {Time.timeScale}, ball moved {(player.transform.position - at).sqrMagnitude > 0}");
        Say($"ball at {player.transform.position}, camera z {player.PlayerCamera.position.z:F1}");
        Contact(player, GameObject.Find("FallZone").transform);
        Say($"fall: ball back at {player.transform.position}, velocity {ball.velocity}");
    }
}
