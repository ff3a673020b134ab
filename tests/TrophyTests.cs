/*
 * Checks the trophy labels built from saved progress, and that claiming a reached goal pays coins
 * and marks it rewarded.
 */
using Xunit;

public class TrophyTests : GameTest
{
    [Fact]
    public void Trophies_show_progress_and_pay_a_reached_goal_once()
    {
        Save(new data_class { highscore = 12, nb_partie_lance = 37, nb_skin = 4, rewarded_skin_lover = true });
        string output = Play(5, "frames 1");
        Assert.Contains("beginner: +20\n", output);
        Assert.Contains("expert: 12\n", output);
        Assert.Contains("hardworker: 37/140\n", output);
        Assert.Contains("skin lover: succeeded\n", output);

        // The second beginner tap pays nothing more, so coins stay at 20; expert is shown with the
        // highscore of 12 and its tap pays nothing.
        output = Play("tap button_beginner", "tap button_beginner", "tap button_expert", "frames 1");
        Assert.Contains("beginner: succeeded\n", output);
        var saved = Saved();
        Assert.Equal(20, saved.coins);
        Assert.True(saved.rewarded_beginner);
        Assert.False(saved.rewarded_expert);
        Assert.Contains("scene 1", Play("tap go_to_menu"));
    }
}
