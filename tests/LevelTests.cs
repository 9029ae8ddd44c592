using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    public LevelTests() { Host.Reset(); }

    [Fact]
    public void RightTargetGivesThePlayerTheLevelsPoints()
    {
        var ball = new GameObject("Player");
        ball.AddComponent<Collider>();
        Player player = ball.AddComponent<Player>();
        player.enabled = false;
        player.PlayerPoints = new GameObject("PlayerPoints").AddComponent<GUIText>();
        player.LevelPoints = new GameObject("LevelPoints").AddComponent<GUIText>();
        var level = new GameObject("Level").AddComponent<LevelManager>();
        level.AdventureMode = true;
        level.PrimaryNumber = 7;
        level.SecoundNumber = 4;
        var targets = new Score[3];
        for (int i = 0; i < 3; i++)
        {
            var target = new GameObject("Target");
            target.transform.parent = level.transform;
            targets[i] = target.AddComponent<Score>();
            targets[i].LevelManager = level.transform;
            targets[i].Text = target.AddComponent<TextMesh>();
            targets[i].CorrectEffect = targets[i].WrongEffect = Host.Prefab(new GameObject("Effect"));
        }
        level.Target1 = targets[0].transform;
        level.Target2 = targets[1].transform;
        level.Target3 = targets[2].transform;
        var door = new GameObject("Door");
        door.AddComponent<DestroyLM>();
        level.Door = door.transform;
        Host.Frame();

        Score right = System.Array.Find(targets, t => t.CorrectAnswer);
        Assert.Equal(28, right.Value);
        right.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());

        Assert.Equal("60", player.PlayerPoints.text);
    }
}
