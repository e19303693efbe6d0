/*
 * Drives the sword shop scene end to end: each test seeds PlayerPrefs, loads Scene02, taps buttons
 * through the GameTest helpers, then checks active objects, the balance text,
 * Store.AvailableBalace_INT and saved keys, which hold the same coin count after a purchase or ad
 * reward.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void BuyingASwordDeductsItsPriceAndSavesIt()
    {
        PlayerPrefs.SetInt("A", 300000);
        Load("Scene02");
        Assert.True(Active("no_swords_text"));
        Tap(Shop.W2);
        // Sword 2 costs 225000, so 300000 leaves 75000; the balance text has a leading space.
        Assert.Equal(75000, Store.AvailableBalace_INT);
        Assert.Equal(" 75000", Text("balance_text"));
        Assert.True(Active("sold2"));
        Assert.True(Find("a2").activeSelf);
        Assert.False(Active("no_swords_text"));
        // Ownership is saved under "ww" plus the sword number, holding that number.
        Assert.Equal((75000, 2), (PlayerPrefs.GetInt("A"), PlayerPrefs.GetInt("ww2")));
    }

    [Fact]
    public void PurchaseNeedsTheWholePriceAndASwordIsBoughtOnce()
    {
        PlayerPrefs.SetInt("A", 225000);
        Load("Scene02");
        Tap(Shop.W2);
        // Exactly the price is enough: 225000 minus 225000 leaves 0 and the sword still sells.
        Assert.Equal(0, Store.AvailableBalace_INT);
        Assert.True(Active("sold2"));
        // With a zero balance, sword 3 opens the dialog instead of selling.
        Tap(Shop.W3);
        Assert.True(Active("dialog"));
        Assert.False(Active("sold3"));
        Assert.Equal(0, Store.AvailableBalace_INT);
        Tap(Shop.NotEnoughCoinsDialogNO);
        Assert.False(Active("dialog"));
        // Raising the balance shows an owned sword is not charged again.
        Store.AvailableBalace_INT = 500000;
        Tap(Shop.W2);
        Assert.Equal(500000, Store.AvailableBalace_INT);
        Assert.False(Active("dialog"));
    }

    [Fact]
    public void OwnedSwordsComeBackUntilTheFlagsAreReset()
    {
        // Only the saved flag is seeded, so sword 3 is restored from PlayerPrefs on load.
        PlayerPrefs.SetInt("ww3", 3);
        Load("Scene02");
        Assert.True(Active("sold3") && Find("a3").activeSelf);
        Assert.False(Active("sold2"));
        Assert.False(Active("no_swords_text"));
        Tap(Shop.Reset_Values);
        Assert.Equal(0, PlayerPrefs.GetInt("ww3"));
        Load("Scene02");
        Assert.False(Active("sold3"));
        Assert.True(Active("no_swords_text"));
    }

    [Theory]
    [InlineData(ShowResult.Finished, 50000, "bonusmp3")]
    [InlineData(ShowResult.Skipped, 0, null)]
    [InlineData(ShowResult.Failed, 0, null)]
    public void OnlyAFinishedAdPaysCoins(ShowResult result, int coins, string clip)
    {
        Load("Scene02");
        Tap(Shop.W2);
        Assert.True(Active("dialog"));
        Advertisement.result = result;
        Tap(Buttons.ADS1);
        Assert.False(Active("dialog"));
        // Finished adds 50000 and plays bonusmp3; Skipped and Failed add nothing and play no clip.
        Assert.Equal(coins, Store.AvailableBalace_INT);
        Assert.Equal(" " + coins, Text("balance_text"));
        Assert.Equal(coins, PlayerPrefs.GetInt("A"));
        Assert.Equal(clip, Playing("script_manager"));
    }

    [Fact]
    public void SwordPickerShowsThePickedSword()
    {
        Load("Scene02");
        Sord_selector_btn picker = Get<Sord_selector_btn>("sword_img");
        Assert.False(Active("sword_list"));
        Tap(picker.sword_list_ON);
        Assert.True(Active("sword_list"));
        Tap(picker.ww5);
        Assert.Equal("w5", Get<Image>("sword_img").sprite.name);
        Assert.False(Active("sword_list"));
        Tap(picker.wsword);
        Assert.Equal("sword", Get<Image>("sword_img").sprite.name);
    }

    [Fact]
    public void CameraFollowsThePlayerInPortrait()
    {
        Load("Scene02");
        Camera view = Get<Camera>("camera");
        // Compared to four decimal places because 500/30 is not exact as a float.
        Assert.Equal(500 / 30f, view.orthographicSize, 4);
        Assert.Equal(0.6f, view.aspect);
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        Tap(Buttons.OnEnterRight);
        Engine.Run(1);
        Tap(Buttons.OnExitRight);
        Vector3 player = Find("player").transform.position;
        // The camera takes the player's x and y but keeps z at -10.
        Assert.Equal(new Vector3(player.x, player.y, -10), view.transform.position);
    }
}
