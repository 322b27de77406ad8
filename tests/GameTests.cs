/*
 * Tests drive the whole game through Host.Main with scripted input lines and check the text of the
 * last frame, or inspect the live scene after a run. Engine state is static, so every run first
 * resets the quit flag and the active scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    /// <summary>
    /// With these six collected, touching Trophy reaches EndMenu; without them the Trophy case
    /// stays in Level1.
    /// </summary>
    const string SixKiwis = "start\nKiwi\nKiwi\nKiwi\nKiwi\nKiwi\nKiwi\n";

    static string Play(string input)
    {
        Application.hasQuit = false;
        SceneManager.LoadScene(0);
        Console.SetIn(new StringReader(input));
        var output = new StringWriter();
        Console.SetOut(output);
        Host.Main();
        // Trim drops the final newline so the last element is the last frame's line.
        return output.ToString().Trim().Split('\n')[^1];
    }

    [Theory]
    [InlineData("quit\nstart", "StartMenu")]
    [InlineData(SixKiwis + "Trophy\nquit\nrestart", "EndMenu")]
    [InlineData(SixKiwis + "Trophy\nrestart", "Level1 ")]
    [InlineData("start\nleft", "-7, y = 0 } flipX True [Running, True]")]
    [InlineData("start\nright", " 7, y = 0 } flipX False [Running, True]")]
    [InlineData("start\nleft\n\n", " 0, y = 0 } flipX True [Running, False]")]
    [InlineData("start\nspace\nw\nup", "sounds 3 0 0 Vector2 { x = 0, y = 14 }")]
    [InlineData("start\nKiwi", "Points: 1 sounds 0 1 0")]
    [InlineData(SixKiwis + "Kiwi", "Points: 6 ")]
    [InlineData("start\nTrophy", "Level1 ")]
    [InlineData(SixKiwis + "Trophy", "EndMenu")]
    [InlineData("start\nKiwi\nspike", "Static Points: 1 sounds 0 1 1")]
    [InlineData("start\nKiwi\nspike\nx", "Level1 Dynamic Points: 0 ")]
    public void LastFrameShows(string input, string expected) => Assert.Contains(expected, Play(input));

    [Fact]
    public void JumpsOnlyFromTheGroundItSpawnsOn()
    {
        Play("start");
        var player = SceneManager.live.Find(o => o.CompareTag("Player"));
        Assert.Equal(new Vector2(-10, -3), player.position);
        // Lifted three units above the spawn point, the player is expected to get no vertical
        // velocity from space.
        player.position = new(-10, 0);
        Assert.Contains("y = 0 }", Host.Frame("space"));
    }
}
