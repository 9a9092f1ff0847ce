// One short test a job the game offers, played as a user plays it from host/.
using UnityEngine;
using Xunit;
using static Play;

public class Jobs
{
    [Fact]
    public void StartShowsTheMachine()
    {
        var screen = Fresh();
        // A fresh save starts at 500 credits with bet 1 on all 25 lines, so each spin stakes 1 ×
        // 25 = 25.
        Assert.Contains("texts: Credits: 500 | Bet 1 | Lines 25 | Total 25", screen);
        // The pattern checks for five r-numbered textures across the top reels, five across the
        // middle reels and at least one on the bottom reels.
        Assert.Matches(@"reelT r\d+ r\d+ r\d+ r\d+ r\d+ \| reelM r\d+ r\d+ r\d+ r\d+ r\d+ \| reelB r\d+", screen);
        Assert.Contains("sound: ap plays", screen);
        Assert.Contains("Heyzap: started", screen);
    }

    [Fact]
    public void BetMovesByOneAndNotBelowOne()
    {
        Fresh();
        var screen = Do("tap BetAdd");
        // Bet 2 on 25 lines stakes 2 × 25 = 50, and the BetMinus light comes on once the bet can
        // go down.
        Assert.Contains("Bet 2 | Lines 25 | Total 50", screen);
        Assert.Contains("lit: BetMinus", screen);
        // From bet 2 the first tap gives 1 and the second is held at 1. The BetMinus light is off
        // at that floor; Lit keeps the check to the lit: line.
        screen = Do("tap BetMinus", "tap BetMinus");
        Assert.Contains("Bet 1", screen);
        Assert.DoesNotContain("BetMinus", Lit(screen));
    }

    [Fact]
    public void LinesShowOnTheLinesScreen()
    {
        Fresh();
        var screen = Do("tap LineMinus");
        // 24 lines at bet 1 stake 24. The lines screen shows textures L1 to L24, and the newline
        // proves that L25 is not among them.
        Assert.Contains("Lines 24 | Total 24", screen);
        Assert.Contains("LinesScreen(Clone) L1 L2 L3 L4 L5 L6 L7 L8 L9 L10 L11 L12 L13 L14 L15 L16 L17 L18 L19 L20 L21 L22 L23 L24\n", screen);
        // LineMax brings the lines back to 25, and LineAdd at 25 leaves them there.
        screen = Do("tap LineMax", "tap LineAdd");
        Assert.Contains("Lines 25", screen);
        Assert.Contains("L24 L25", screen);
    }

    [Fact]
    public void SpinPaysTheWinAndSavesIt()
    {
        Fresh();
        // Two seconds into the spin, the camera has zoomed to the reel screen, whose centre is at
        // y 3.4.
        Assert.Contains("camera (0.00, 3.40, -1.04)", Spin(Top, Nines, Bottom, "wait 2"));
        var screen = Do("wait 5");
        Assert.Contains("Credits: 490", screen);
        Assert.Contains("WINNER $15", screen);
        Assert.Contains("PayOuts winner", screen);
        Assert.Contains("LinesScreen(Clone) L1\n", screen);
        Assert.Contains("sound: coins plays", screen);
        Assert.Contains("coins: 0.15", screen);
        // The lifetime statics count one win, no loss and 25 staked, and the value saved under
        // these keys matches the 490 on screen.
        Assert.Equal((1, 0, 25), (machine.lifewins, machine.lifeloss, machine.lifespent));
        Assert.Equal(490, EncryptPP.loadint("8251", "2462"));
        Assert.Contains("camera (0.00, 2.80, -6.50)", screen);

        // With 24 credits, one short of the 25 a spin needs, a Spin tap brings up a FREE CREDITS
        // button.
        machine.credits = 24;
        Assert.Contains("Button FREE CREDITS", Do("tap Spin"));
    }

    [Fact]
    public void GambleDoublesOnTheRightColour()
    {
        Fresh();
        Win();
        // The gamble opens on the 15 just won, with the card face down.
        var screen = Do("tap Gamble", "wait 1");
        Assert.Contains("Total Winnings: 15", screen);
        Assert.Contains("MiniGame(Clone) cardgame cardback", screen);
        // Seed 3 makes the next draw diamonds, a red card, so CardRed doubles 15 to 30.
        Random.InitState(3);
        screen = Do("tap CardRed", "wait 0.5");
        Assert.Contains("MiniGame(Clone) cardgame diamonds", screen);
        Assert.Contains("Total Winnings: 30", screen);
    }

    [Fact]
    public void CashOutPaysTheWin()
    {
        Fresh();
        Win();
        // Cashing out at once adds the 15 to the 475 left after the stake, and the 490 is saved.
        Assert.Contains("Credits: 490", Do("tap Gamble", "wait 1", "tap CashOut", "wait 2"));
        Assert.Equal(490, EncryptPP.loadint("8251", "2462"));
    }

    [Fact]
    public void ScreenViewsZoomAndReturn()
    {
        Fresh();
        // Each tap toggles a zoom. MainScreen goes to y 3.4 and PayOuts to y 6.5, the centres of
        // those objects, and a second tap on either returns to the resting camera; each view is
        // checked after two seconds.
        Assert.Contains("camera (0.00, 3.40, -1.04)", Do("tap MainScreen", "wait 2"));
        Assert.Contains("camera (0.00, 2.80, -6.50)", Do("tap MainScreen", "wait 2"));
        Assert.Contains("camera (0.00, 6.50, -0.58)", Do("tap PayOuts", "wait 2"));
        Assert.Contains("camera (0.00, 2.80, -6.50)", Do("tap PayOuts", "wait 2"));
    }

    [Fact]
    public void MenuOpensAndCloses()
    {
        Fresh();
        var screen = Menu();
        // Menu taps the gear and waits a second. The menu then shows these eight buttons, and the
        // camera has moved well away from the machine.
        Assert.Contains("Button GET CREDITS | Button STATS | Button LEADERBOARDS | Button ACHIEVEMENTS | Button OPTIONS | Button * RATE * | Button REMOVE ADS | Button X", screen);
        Assert.Contains("camera (0.00, 11.97, -26.93)", screen);
        // Points set while the menu is open reach machine.tapjoycredits once X closes it, after
        // which only the gear and GP buttons are left on the GUI.
        TapjoyPlugin.points = 5;
        screen = Do("tap X", "wait 2");
        Assert.Contains("gui: Button gear | Button GP", screen);
        Assert.Equal(5, machine.tapjoycredits);
    }

    [Fact]
    public void GetCreditsGoesToTheOfferWallAndBilling()
    {
        Fresh();
        var screen = Menu("tap GET CREDITS", "tap FREE CREDITS", "tap 55,000 CREDITS - $4.99");
        Assert.Contains("Tapjoy: offer wall shown", screen);
        // The billing stub answers unpaid unless told otherwise, so the credits stay at 500; <<
        // goes back to the menu's first page.
        Assert.Contains("Billing: purchase of 55000credits not completed", screen);
        Assert.Contains("Credits: 500", screen);
        Assert.Contains("Button OPTIONS", Do("tap <<"));
    }

    [Fact]
    public void StatsCountAndReset()
    {
        Fresh();
        Spin(Top, Mid, Bottom);
        var screen = Menu("tap STATS");
        // One losing spin at bet 1 on 25 lines counts one loss of $25 and $25 spent, and the
        // profit of -25 is drawn red.
        Assert.Contains("Box Wins: 0 Losses: 1 | Box Wins: $0 Losses: $25 | Box Spent: $25 | Box Profit: $-25 (red)", screen);
        // After reset every count is zero, and no Profit box shows between Spent and reset.
        Assert.Contains("Box Wins: 0 Losses: 0 | Box Wins: $0 Losses: $0 | Box Spent: $0 | Button reset", Do("tap reset"));
    }

    [Fact]
    public void OptionsTakeEffectAndAreKept()
    {
        Fresh();
        // Tapping MUSIC: ON switches the music off and stops the ap sound. With nothing bought,
        // Restore Purchase finds nothing.
        var screen = Menu("tap OPTIONS", "tap MUSIC: ON", "tap Restore Purchase");
        Assert.Contains("Button MUSIC: OFF", screen);
        Assert.Contains("sound: ap stops", screen);
        Assert.Contains("Billing: nothing to restore", screen);
        // A restart on the same prefs file keeps the music off: ap does not start, and the option
        // still reads OFF.
        Assert.DoesNotContain("sound: ap plays", Restart());
        Assert.Contains("Button MUSIC: OFF", Menu("tap OPTIONS"));
    }

    [Fact]
    public void GooglePlaySignsInAndKeepsScores()
    {
        Fresh();
        // Signing in turns the GP button green. The win of 15 below is then posted to the wins
        // board and unlocks an achievement.
        Assert.Contains("Button GP (green)", Do("tap GP"));
        Win();
        var screen = Menu("tap LEADERBOARDS", "tap ACHIEVEMENTS");
        Assert.Contains("Google Play: leaderboards YOUR_LEADERBOARD_ID_WINS 15", screen);
        Assert.Contains("Google Play: achievements YOUR_ACHIEVEMENT_ID_MEDIUM_WIN", screen);
        // The sign-in holds across a restart. A second GP tap signs out and clears
        // Menu.googleplaylogin.
        Assert.Contains("Button GP (green)", Restart());
        Assert.Contains("Google Play: signed out", Do("tap GP"));
        Assert.False(global::Menu.googleplaylogin);
    }

    [Fact]
    public void RateOpensTheStore()
    {
        Fresh();
        // Rate logs the store address that it opens.
        Assert.Contains("open market://details?id=com.example.slots", Menu("tap * RATE *"));
    }

    [Fact]
    public void RemoveAdsOnlyWhenPaid()
    {
        Fresh();
        // Unpaid, the purchase is refused and ads stay on. Once paid, adremove turns them off, and
        // after a restart they stay off and Heyzap is not started.
        Assert.Contains("Billing: purchase of removeads not completed", Menu("tap REMOVE ADS"));
        Assert.True(machine.showAds);
        AndroidPurchases.paid = true;
        Do("tap REMOVE ADS");
        Assert.False(machine.showAds);
        Assert.DoesNotContain("Heyzap: started", Restart());
        Assert.False(machine.showAds);
    }

    [Fact]
    public void DebugScreenBehindThePassword()
    {
        Fresh();
        // 795, 475 is a tap in the bottom-right corner of the 800 × 480 screen, and it opens the
        // password prompt.
        Assert.Contains("TextField Enter Password", Menu("tap 795 475"));
        // A wrong password leaves the prompt as it was, and Cancel returns to the menu.
        Assert.Contains("TextField wrong | Button OK", Do("type wrong", "tap OK"));
        Assert.Contains("Button GET CREDITS", Do("tap Cancel"));
        // The right password opens the debug screen, whose QUIT button sets Engine.quit.
        var screen = Do("tap 795 475", "type DEBUG_PASSWORD", "tap OK");
        Assert.Contains("Label LOG:", screen);
        Assert.Contains("Button Spend(1) | Button BannerON | Button BannerOFF | Button QUIT", screen);
        Assert.Contains("Tapjoy: banner shown", Do("tap BannerON"));
        Do("tap QUIT");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void InterstitialAfterAMinuteIdle()
    {
        Fresh();
        // No interstitial is shown after 59 idle seconds. One is shown within the next two seconds
        // and is logged in Menu.debuglog.
        Assert.DoesNotContain("Slots shown", Do("wait 59"));
        Assert.Contains("Heyzap: interstitial Slots shown", Do("wait 2"));
        Assert.Contains("Show Interstitial: Slots", global::Menu.debuglog);
    }

    [Fact]
    public void FreeCreditsWhenOut()
    {
        Fresh();
        // Out of credits, the machine grants 100 within half a second, with a +100 box that is
        // gone four seconds later.
        machine.credits = 0;
        var screen = Do("wait 0.5");
        Assert.Contains("Credits: 100", screen);
        Assert.Contains("Box +100 FREE CREDITS!", screen);
        Assert.DoesNotContain("FREE CREDITS!", Do("wait 4"));
    }

    [Fact]
    public void CreditsComeBackAndATamperedSaveIsWiped()
    {
        Fresh();
        Spin(Top, Mid, Bottom);
        // The 475 left by a losing spin is read back on restart.
        Assert.Contains("Credits: 475", Restart());
        // A value written straight into that key fails the load's check. The start then falls back
        // to 100 credits and wipes the other prefs, as the music key shows.
        PlayerPrefs.SetString("2462", "5512345");
        PlayerPrefs.SetInt("music", 0);
        Assert.Contains("Credits: 100", Restart());
        Assert.False(PlayerPrefs.HasKey("music"));
    }

    [Fact]
    public void TapjoyPointsAreShownAndSpentFirst()
    {
        Fresh();
        TapjoyPlugin.points = 40;
        // The 40 points are shown on top of the 500 credits. The next 25 stake comes out of the
        // points first, leaving 15 points and the credits untouched.
        Assert.Contains("Credits: 540", Menu("tap X", "wait 2"));
        Spin(Top, Mid, Bottom);
        Assert.Equal((15, 500, 15), (machine.tapjoycredits, machine.credits, TapjoyPlugin.points));
    }

    [Fact]
    public void LabelsFollowTheOptionAndTheGamble()
    {
        Fresh();
        // At start the SPIN label shows, and GAMBLE shows only after a win. Turning labels off
        // removes both from the texts: line, which is the second line of Report.
        var screen = Do("wait 0.1");
        Assert.Contains("SPIN", screen);
        Assert.DoesNotContain("GAMBLE", screen);
        Assert.Contains("| GAMBLE", Win());
        screen = Menu("tap OPTIONS", "tap Show Button Labels: ON", "wait 0.1");
        Assert.DoesNotContain("SPIN", screen.Split('\n')[1]);
        Assert.DoesNotContain("GAMBLE", screen.Split('\n')[1]);
    }

    [Fact]
    public void FloatSaveComesBack()
    {
        Fresh();
        // 12.5 round-trips exactly, and each of twenty saves of 0.1 reads back as the same float.
        EncryptPP.savefloat("a", "b", 12.5f);
        Assert.Equal(12.5f, EncryptPP.loadfloat("a", "b"));
        for (int i = 0; i < 20; i++)
        {
            EncryptPP.savefloat("a", "b", 0.1f);
            Assert.Equal(0.1f, EncryptPP.loadfloat("a", "b"));
        }
    }
}
