/*
 * Checks the loading screen's timing, the menu's labels and buttons, and the music kept across
 * scenes, each test starting from the fresh engine and empty save folder that GameTest sets up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Loading_screen_raises_the_sphere_then_opens_the_menu_after_two_seconds()
    {
        // Program.Start already ran the frame that built the scene, so the sphere's script starts
        // on the first of these ten frames.
        Play(0, "frames 10");
        Assert.Equal(3.5f, Find("sphere").transform.position.y, 3);
        // At 60 frames a second, two seconds is 120 frames: scene 1 must not load within 115
        // frames of the start and must load within 125.
        Assert.DoesNotContain("scene 1", Play("frames 105"));
        Assert.Contains("scene 1", Play("frames 10"));
    }

    [Fact]
    public void Menu_shows_the_save_and_its_buttons_click_and_open_their_scenes()
    {
        // With an empty save, start_game opens scene 6, the tutorial; once the save below picks
        // scene 2, it opens the game instead.
        string output = Play(1, "frames 1", "tap start_game");
        Assert.Contains("Coins: 0", output);
        Assert.Contains("scene 6", output);

        Save(new data_class { scene_select = 2, coins = 12, highscore = 9, nb_partie_lance = 4 });
        output = Play(1, "frames 1", "tap start_game");
        // The trailing newline checks the whole value, so "Coins: 120" would not pass.
        Assert.Contains("Coins: 12\n", output);
        Assert.Contains("Highscore: 9\n", output);
        Assert.Contains("times_played: 4\n", output);
        Assert.Contains("sound click", output);
        Assert.Contains("scene 2", output);
        // Without a first frame the handler runs before the menu's Start, and the scene loads at
        // the end of the tap's own frame.
        Assert.Contains("scene 3", Play(1, "tap go_to_settings"));
        Assert.Contains("scene 4", Play(1, "tap go_to_shop"));
        Assert.Contains("scene 5", Play(1, "tap go_to_trophy"));
    }

    [Fact]
    public void Music_is_kept_across_scenes_once_and_silent_while_muted()
    {
        // Going to the shop and back builds the menu a second time, yet exactly one music object
        // must remain.
        Play(1, "frames 1", "tap go_to_shop", "tap go_to_menu", "frames 1");
        var music = Assert.Single(Engine.objects, o => o.name == "music").GetComponent<AudioSource>();
        Assert.Equal(1, music.volume);

        Save(new data_class { audio_mute = true });
        // The same AudioSource is read again after the muted save, so its volume must follow the
        // save within two frames.
        Play("frames 2");
        Assert.Equal(0, music.volume);
    }
}
