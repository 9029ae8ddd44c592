using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a cleared scene, no saved data and the game's statics at their starting values,
// and builds its scenes with the example's own functions.
public abstract class GameTest
{
    /// <summary>
    /// Statics and saved data outlive a test, so each test resets them; the shared state is also
    /// why tests run one at a time.
    /// </summary>
    protected GameTest()
    {
        Host.Reset();
        Screen.width = 861;
        MainManager.GameType = 1;
        MainManager.Levels = 3;
        LevelManager.SelectedNumber = 7;
        Player.OriginalTimer = 100;
        Player.AllLevels = 0;
    }

    // Scene 1 of the given mode, woken, with the track built.
    protected static Player Scene(int mode)
    {
        MainManager.GameType = mode;
        // Mode 3 builds the adventure scene; every other mode builds the track.
        Player player = mode == 3 ? Adventure() : Track();
        Frames(2);
        return player;
    }

    // The menu, woken, with its shop panel opened.
    protected static void MenuWithShopOpen(int mode = 1, int table = 7, int questions = 3)
    {
        Menu(mode, table, questions);
        Host.Frame();
        Touch("ShopButton");
        Host.Frame();
    }

    protected static List<LevelManager> Levels() { return Host.All<LevelManager>().OrderBy(l => l.LevelID).ToList(); }

    // The ball enters the level, hits that many wrong targets, then the right one.
    protected static void Play(Player player, LevelManager level, int wrongHits)
    {
        Contact(player, level);
        // Take stops at the wrong targets there are, so a larger count hits each once.
        foreach (Score wrong in Targets(level).Where(t => !t.CorrectAnswer).Take(wrongHits))
            Contact(player, wrong);
        Contact(player, Targets(level).Single(t => t.CorrectAnswer));
    }
}
