/*
 * Checks the settings scene: the panel show and hide buttons, the two sound toggles and their
 * saved values, the difficulty buttons that set the player speed, and a short run on easy.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void Settings_show_the_panel_set_the_speed_and_save_the_toggles()
    {
        Play(3, "frames 1");
        Assert.True(Find("effect toggle").GetComponent<Toggle>().isOn);
        Assert.False(Find("music toggle").GetComponent<Toggle>().isOn);
        Assert.False(Find("settings panel").activeSelf);
        Play("tap display_panel");
        Assert.True(Find("settings panel").activeSelf);
        Play("tap hide_panel");
        Assert.False(Find("settings panel").activeSelf);

        // Each toggle tap stores its value in both its mute flag and its toggle flag, and the
        // on-screen toggles then show the saved values.
        Play("tap mute_effect false", "tap mute_audio true");
        var saved = Saved();
        Assert.False(saved.effect_mute || saved.toggle_effect_on);
        Assert.True(saved.audio_mute && saved.toggle_audio_on);
        Assert.False(Find("effect toggle").GetComponent<Toggle>().isOn);
        Assert.True(Find("music toggle").GetComponent<Toggle>().isOn);

        Play("tap hard_diff");
        // Both speeds are negative, and hard doubles the magnitude of easy, -0.5 against -0.25.
        Assert.Equal(-0.5f, player_behaviour.speed);
        Assert.Contains("scene 1", Play("tap easy_diff", "tap back_to_menu"));
        Assert.Equal(-0.25f, player_behaviour.speed);
    }

    [Fact]
    public void On_easy_the_gates_score()
    {
        Play(3, "tap easy_diff");
        Program.Start(2);
        Steer(250);
        // On easy, 250 steered frames pass two gates.
        Assert.Equal(2, player_behaviour.score_lvl1);
    }
}
