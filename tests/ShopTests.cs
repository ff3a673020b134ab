/*
 * Checks the skin shop's item labels, buying, selecting and refusing purchases, and the four
 * navigation buttons.
 */
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void Shop_buys_with_enough_coins_selects_an_owned_effect_and_refuses_when_short()
    {
        Save(new data_class { coins = 150, bubble_unlocked = true });
        string output = Play(4, "frames 1");
        Assert.Contains("cubic: buy 40\n", output);
        Assert.Contains("bubble: select\n", output);
        Assert.Contains("shield: buy 1000\n", output);

        output = Play("tap buy_gravity_particule", "frames 1");
        Assert.Contains("sound purchase", output);
        Assert.Contains("gravity: selected\n", output);
        var saved = Saved();
        Assert.True(saved.gravity_unlocked);
        // 150 coins less the gravity price leave 50, so gravity costs 100; the purchase selects it
        // as effect 2 and counts one owned skin.
        Assert.Equal((50, 2, 1), (saved.coins, saved.selected_is, saved.nb_skin));

        // Bubble is already owned, so its tap only selects it and costs nothing; the 50 coins left
        // do not buy wings, so wings stay locked and coins are unchanged.
        Play("tap buy_bubble_particule", "tap buy_wings_particule", "frames 1");
        saved = Saved();
        Assert.False(saved.wings_unlocked);
        Assert.Equal((50, 3, 1), (saved.coins, saved.selected_is, saved.nb_skin));

        Assert.Contains("scene 5", Play("tap go_to_power_shop"));
        Assert.Contains("scene 4", Play(4, "tap go_to_skin_shop"));
        Assert.Contains("scene 2", Play(4, "tap go_to_play"));
        Assert.Contains("scene 1", Play(4, "tap go_to_menu"));
    }
}
