/*
 * Drives the runner through a visible run and the blind run that follows it, using scripted
 * swipes, taps and frame waits and a steering helper that runs a set number of frames. Each test
 * then checks the scene objects, the returned output of sounds and scene changes, the static
 * scores and the saved record. The blind run only starts after a visible run has been steered
 * through, because it is launched by tapping Start_part2.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : GameTest
{
    [Fact]
    public void Visible_run_shows_the_skin_builds_the_walls_and_scores_each_gate()
    {
        // A selected_is of 4 must show the wings skin and hide the cubic one.
        Save(new data_class { selected_is = 4, effect_mute = false });
        Play(2, "swipe right", "frames 5");
        Assert.True(Find("skin wings").activeSelf);
        Assert.False(Find("skin cubic").activeSelf);
        // One right swipe leaves the player at z = 2, compared to three decimal places, so lanes
        // are two units apart.
        Assert.Equal(2, Find("player").transform.position.z, 3);
        // The camera follows the player at a fixed offset of 12 units on x.
        Assert.Equal(Find("player").transform.position.x + 12, Find("camera").transform.position.x);
        Assert.NotEqual(0, Find("message").GetComponent<RectTransform>().sizeDelta.x);

        string output = Steer(3970);
        // A wall row is the set of Cube-tagged objects that share one x, and 3970 steered frames
        // pass 48 rows.
        var rows = Engine.objects.Where(o => o.CompareTag("Cube")).GroupBy(o => o.transform.position.x).ToList();
        Assert.Equal(48, rows.Count);
        // Each row fills four of the five lanes and leaves one gap to steer through.
        Assert.All(rows, row => Assert.Equal(4, row.Select(o => o.transform.position.z).Distinct().Count()));
        Assert.Equal(48, player_behaviour.score_lvl1);
        // Passing each of the 48 gaps adds one point and plays one gate sound, so the score and
        // the sound count both equal the row count.
        Assert.Equal(48, Regex.Matches(output, "sound gate").Count);
        Assert.True(Find("blind run launch").activeSelf);
    }

    [Fact]
    public void Blind_run_scores_points_and_coins_then_the_results_save_the_record()
    {
        Save(new data_class { highscore = 3, coins = 5 });
        Program.Start(2);
        Steer(3970);
        Play("tap Start_part2");
        Assert.Equal(48, Engine.objects.Count(o => o.name == "bande"));
        var markers = Engine.objects.Where(o => o.name == "Cube 1").Select(o => o.transform.position).ToList();
        Assert.Equal(96, markers.Count);
        foreach (var row in Engine.objects.Where(o => o.CompareTag("Cube")).GroupBy(o => o.transform.position.x))
        {
            // The gap is the one lane among -4 to 4 that no cube in the row occupies; Single fails
            // if a row leaves no gap or more than one.
            int gap = new[] { -4, -2, 0, 2, 4 }.Single(z => row.All(o => o.transform.position.z != z));
            // In the blind run a marker sits on the gap lane, 1.44 units before the row on x.
            Assert.Contains(markers, m => m.z == gap && System.Math.Abs(m.x - (row.Key - 1.44f)) < 0.01);
        }
        Assert.Equal(CameraClearFlags.SolidColor, Find("camera").GetComponent<Camera>().clearFlags);

        string output = Steer(3970);
        Assert.Equal(48, player_behaviour.score_lvl2);
        Assert.DoesNotContain("sound gate", output);
        Assert.Contains("sound applause", output);
        Assert.True(Find("Menu").activeSelf);
        Assert.Equal("48", Find("highscore").GetComponent<Text>().text);
        Assert.Equal(48, Saved().highscore);
        // Starting from 5 coins, a score of 48 raises coins to 53 and replaces the highscore of 3.
        Assert.Equal(53, Saved().coins);

        Play("doubletap", "doubletap");
        Assert.Equal(1, Find("player").GetComponent<Rigidbody>().velocity.y);
        Assert.Contains("scene 1", Play("tap Start_part5", "frames 1"));
        Assert.Equal(1, Saved().nb_partie_lance);
    }

    [Fact]
    public void Walls_end_both_runs_count_zero_scores_and_a_lower_score_keeps_the_highscore()
    {
        Save(new data_class { highscore = 30 });
        Program.Start(2);
        Steer(200, dodge: false);
        Assert.Equal(1, Saved().fini_normal_a_0);
        Assert.True(Find("blind run launch").activeSelf);

        Play("tap Start_part2");
        string output = Steer(200, dodge: false);
        Assert.Equal(1, Saved().fini_blind_a_0);
        Assert.DoesNotContain("sound applause", output);
        Assert.Equal("30", Find("highscore").GetComponent<Text>().text);
        Assert.Equal(30, Saved().highscore);

        Assert.Contains("scene 2", Play("tap playagain"));
        Assert.Equal(1, Saved().nb_partie_lance);
    }
}
