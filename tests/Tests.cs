/*
 * Runs the game through the same line script as the console and checks the static scene. Each test
 * gets a new Jobs instance whose constructor calls Program.Start; its load frame clears scene and
 * timers, but Time.time keeps growing across tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs
{
    public Jobs() => Program.Start();

    static void Play(params string[] lines) => System.Array.ForEach(lines, Program.Step);
    static int Count(string tag) => GameObject.scene.Count(o => o.CompareTag(tag));
    static T Get<T>() => GameObject.scene.Select(o => o.GetComponent<T>()).First(c => c != null);
    static Vector2 Velocity<T>() where T : Component => Get<T>().GetComponent<Rigidbody2D>().velocity;

    [Fact]
    public void SpawnerSendsCoinsEvery2sAndTreesEvery3s()
    {
        // Counts are cumulative: after 2.1 s one of each, after 6.1 s three coins and two trees,
        // which fits coins at 2, 4, 6 s and trees at 2 and 5 s.
        foreach (var (seconds, coins, trees) in new[] { ("1.9", 0, 0), ("0.2", 1, 1), ("4", 3, 2) })
        {
            Play(seconds);
            Assert.Equal((coins, trees), (Count("collect"), Count("enemy")));
        }
    }

    [Fact]
    public void CoinsAndTreesTakeTheirPlaceAndSpeed()
    {
        Play("2.1");
        float y = Get<movecoin>().transform.position.y;
        var scale = Get<movetree>().transform.localScale;
        // The coin height must be a whole number in -3..3 and the tree scale equal in x and y,
        // within 0.3..1, with z left at 1.
        Assert.True(y == (int)y && y >= -3 && y <= 3 && scale.x == scale.y && scale.x >= 0.3f && scale.x <= 1 && scale.z == 1);
        Assert.Equal((new(-5, 0), new(-3, 0)), (Velocity<movecoin>(), Velocity<movetree>()));
    }

    [Fact]
    public void SpaceJumps()
    {
        // Space holds only for the frame its own line runs; "frame" is not a number, so it adds
        // one more frame.
        Play("space", "frame");
        Assert.Equal(6, Velocity<jump>().y, 3);
    }

    [Fact]
    public void CoinIsCollected()
    {
        Play("2.1", "coin");
        Assert.Equal((0, "Score : 1"), (Count("collect"), Get<jump>().scoretext.text));
        Assert.True(Get<jump>().GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void TreeEndsTheGameAndTheButtonStartsAgain()
    {
        Play("2.1", "coin");
        var music = Get<jump>().shobj.GetComponent<AudioSource>();
        // The "tree" line's own frame loads the end scene; "frame" then gives its objects Start.
        Play("tree", "frame");
        Assert.False(music.isPlaying);
        Assert.Equal("SCORE : 1", Get<gotext>().scoreboard.text);
        // Reload rebuilds the first scene with its score at zero, so one coin gives 1 again.
        Play("click", "2.1", "coin");
        Assert.Equal("Score : 1", Get<jump>().scoretext.text);
    }

    [Fact]
    public void OffScreenTriggerDestroys()
    {
        Play("2.1", "out");
        Assert.Equal(1, Count("collect") + Count("enemy"));
    }

    [Fact]
    public void BackgroundScrolls()
    {
        Play("1");
        // Time.time is read rather than fixed because the clock carries over from earlier tests.
        Assert.Equal(new(Time.time * 0.2f, 0), Get<Renderer>().material.mainTextureOffset);
    }
}
