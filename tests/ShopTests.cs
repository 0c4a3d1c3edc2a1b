/*
 * Checks that the shop lists six priced packs and that a purchase depends on the billing answer.
 * Without payment, the starting 3 hints and 3 skips stay unchanged. With payment, each pack adds
 * its amount, and the new totals are restored after a restart.
 */
using Soomla.Store;
using Xunit;

public class ShopTests
{
    [Fact]
    public void ShopListsSixPacksAndAnUnpaidPurchaseGrantsNothing()
    {
        Game.Start();
        string shop = Game.Do("tap MainMenu.ShopClick", "show");
        foreach (string pack in new[] { "20 Hints pack USD 1.99", "10 Hints pack USD 1.49", "5 hints pack USD 0.99",
                                        "10 Skips pack USD 1.99", "5 Skips pack USD 1.49", "3 Skips pack USD 0.99" })
            Assert.Contains("[button " + pack, shop);

        // Button 2 is the 10 hints pack.
        Assert.Contains("[billing] 10hints USD 1.49: not paid", Game.Do("tap ShopButton#2.ButtonClick"));
        Assert.Equal(3, UserDataScript.GameData.hints);
        Assert.Equal(3, UserDataScript.GameData.skips);
    }

    [Fact]
    public void PaidPurchaseAddsThePackAndIsSaved()
    {
        string folder = Game.Start();
        // Opening level 1 of stage 1 lets the shop be reached from the level screen.
        Play.OpenLevel(1, 1);
        // The paid answer must be set before the purchase taps.
        Billing.AnswerPaid(true);
        Game.Do("tap GUIScript.ShowShop", "tap ShopButton#2.ButtonClick", "tap ShopButton#5.ButtonClick");
        // Button 2 adds 10 hints (3 + 10 = 13), and button 5, the 5 skips pack, gives 3 + 5 = 8
        // skips.
        Assert.Equal(13, UserDataScript.GameData.hints);
        Assert.Equal(8, UserDataScript.GameData.skips);
        Assert.Contains("[button Hint 13x]", Game.Show());

        Game.Start(folder);
        Assert.Equal(13, UserDataScript.GameData.hints);
        Assert.Equal(8, UserDataScript.GameData.skips);
    }
}
