/*
 * Checks the game through Program's printed frames. Each test gets a fresh scene, because xUnit
 * builds a new GameTests instance per test and the field initializer calls Program.Build. Play
 * feeds one input line for several frames and returns the text of the last frame. Hit puts a wall
 * clone into play and plays three frames. The assertions match the frame text with regular
 * expressions or look at Engine.objects directly.
 */
using UnityEngine;
using Xunit;

// one class, as the tests share the scene
public class GameTests
{
    PlayerScript player = Program.Build();

    static string Play(string line, int frames = 1)
    {
        // With frames at 3, the loop plays two frames and the return plays the third. With frames
        // at 0 or 1, only one frame is played.
        while (--frames > 0)
            Program.Frame(line);
        return Program.Frame(line);
    }

    // a wall just ahead of the player, played past it
    static string Hit(string wall)
    {
        Object.Instantiate(Program.Wall(wall), new Vector3(-5, 0, 0), default);
        return Play("0", 3);
    }

    [Fact]
    public void Steering()
    {
        Assert.Matches("red.* player -6.0 2.0", Play("2 Z"));
        Assert.Matches("black.* player -6.0 2.0", Play("9 X"));
        Assert.Matches("white.* player -6.0 2.0", Play("-9 C"));
    }

    [Fact]
    public void Walls()
    {
        Assert.DoesNotContain("Wall", Play("5", 49));
        while (Engine.objects.Count < 3 && Time.time < 7)
            Play("5");
        var wall = Engine.objects[2];
        Assert.Matches("^(black|white|gold)Wall.Clone.$", wall.name);
        Assert.Equal(20, wall.transform.position.x);
        Play("5", 101);
        Assert.DoesNotContain(wall, Engine.objects);
    }

    [Fact]
    public void Hits()
    {
        Play("0 X");
        Assert.Contains("game over 0", Hit("blackWall"));
        Hit("goldWall");
        Play("0 Z");
        Assert.Contains(" 0, game over 1", Hit("blackWall"));
        Assert.DoesNotContain(player.gameObject, Engine.objects);
    }

    [Fact]
    public void GoldWall()
    {
        Assert.Matches("(black|white), timer 4.9 1, game over 0, player -6.0 0.0, spawner 0.0 0.0$", Hit("goldWall"));
        Assert.Matches("red, timer .* 0, game over 0", Play("0", 50));
    }
}
