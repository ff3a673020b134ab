/*
 * Plays the tutorial from its intro through a watched pass of the track and a memory pass,
 * checking deaths, the camera switch and the final save.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    /// <summary>
    /// These swipes and frame waits steer the player through the tutorial track, and both passes
    /// replay the same sequence.
    /// </summary>
    const string throughTheTrack = "swipe right|frames 165|swipe left|frames 75|swipe left|frames 160";

    [Fact]
    public void Tutorial_teaches_both_parts_then_saves_and_opens_the_game()
    {
        string output = Play(6, "frames 10");
        Assert.Contains("Welcome To the tutorial", output);
        Assert.Contains("animation cam_intro", output);
        Play("frames 1435");
        Assert.True(Find("Play").activeSelf);

        output = Play("tap start_play", "frames 170");
        Assert.Contains("sound death", output);
        Assert.True(Find("Play").activeSelf);
        // After the death the player is back at x = 500 and the Play button is shown again.
        Assert.Equal(500, Find("player").transform.position.x);

        Play("tap start_play");
        output = Play(throughTheTrack.Split('|'));
        Assert.Contains("Now remember where you went", output);
        Assert.Equal(Find("player").transform.position.x, Find("camera").transform.position.x);

        Play("frames 560", "swipe left", "swipe left", "frames 5");
        // Two left swipes of two units each bring the player to z = -4.
        Assert.Equal(-4, Find("player").transform.position.z, 3);
        Assert.Equal(CameraClearFlags.SolidColor, Find("camera").GetComponent<Camera>().clearFlags);
        Assert.True(Find("memory part").activeSelf);

        Assert.Contains("sound death", Play("frames 165"));
        // Without steering, the memory part ends in a death within 165 frames while the player is
        // still past x = 460.
        Assert.True(Find("player").transform.position.x > 460);

        output = Play(throughTheTrack.Split('|'));
        Assert.Contains("Tutorial finished", output);
        Assert.Contains("sound applause", output);
        Assert.Contains("scene 2", Play("frames 100"));
        Assert.Equal(2, Saved().scene_select);
    }
}
