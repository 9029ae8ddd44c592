using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a cleared scene, no saved data and the game's statics at their starting values,
// and builds its scenes with the example's own functions.
public abstract class GameTest
{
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

    protected static string Text(string name) { return GameObject.Find(name).GetComponent<GUIText>().text; }

    protected static bool Shown(string name) { return GameObject.Find(name); }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.Frame();
    }

    // Scene 1 of the given mode, woken, with the track built.
    protected static Player Scene(int mode)
    {
        MainManager.GameType = mode;
        Player player = mode == 3 ? Scenes.Adventure() : Scenes.Track();
        Frames(2);
        return player;
    }

    protected static List<LevelManager> Levels() { return Host.All<LevelManager>().OrderBy(l => l.LevelID).ToList(); }

    protected static Score[] Targets(LevelManager level)
    {
        return new[] { level.Target1, level.Target2, level.Target3 }.Select(t => t.GetComponent<Score>()).ToArray();
    }

    // The ball enters the level, hits that many wrong targets, then the right one.
    protected static void Play(Player player, LevelManager level, int wrongHits)
    {
        Scenes.Contact(player, level);
        foreach (Score wrong in Targets(level).Where(t => !t.CorrectAnswer).Take(wrongHits))
            Scenes.Contact(player, wrong);
        Scenes.Contact(player, Targets(level).Single(t => t.CorrectAnswer));
    }
}
