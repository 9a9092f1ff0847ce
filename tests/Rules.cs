// The rules the jobs rest on, related cases grouped; the reels are set before the game scores them.
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class Rules
{
    // The rows (Top, Middle, Bottom) each of the 25 lines reads on reels 1 to 5.
    static readonly string[] Paylines = { "MMMMM", "TTTTT", "BBBBB", "TMBMT", "BMTMB", "TTMTT", "BBMBB", "MBBBM", "MTTTM",
        "TMMMT", "BMMMB", "TMTMT", "BMBMB", "MTMTM", "MBMBM", "MMTMM", "MMBMM", "TBTBT", "BTBTB", "MTBTM", "MBTBM", "TTBTT",
        "BBTBB", "TBBBT", "BTTTB" };

    /// <summary>
    /// Sets only the middle row, keeps the no-pay top and bottom rows, and scores after five
    /// seconds.
    /// </summary>
    static string Score(int[] mid) => Spin(Top, mid, Bottom, "wait 5");

    [Fact]
    public void EachLineReadsItsPositions()
    {
        Fresh();
        machine.reelzoom = false;
        for (int k = 0; k < 25; k++)
        {
            var rows = new[] { (int[])Top.Clone(), (int[])Mid.Clone(), (int[])Bottom.Clone() };
            // Nines go on every position of line k+1, and all other positions keep the no-pay
            // rows.
            for (int x = 0; x < 5; x++) rows["TMB".IndexOf(Paylines[k][x])][x] = 9;
            Spin(rows[0], rows[1], rows[2], "wait 5");
            int expected = 0;
            for (int j = 0; j < 25; j++)
            {
                int run = 0;
                while (run < 5 && Paylines[j][run] == Paylines[k][run]) run++;
                int pays = new[] { 0, 0, 0, 15, 100, 400 }[run];
                // lineswin is indexed from 1 and holds 1 for each paying line; totalwin is the sum
                // over all 25 lines at bet 1.
                Assert.True(machine.lineswin[j + 1] == (pays > 0 ? 1 : 0), $"line {j + 1} with nines on line {k + 1}");
                expected += pays;
            }
            Assert.Equal(expected, machine.totalwin);
        }
    }

    [Fact]
    public void PayTableOnTheMiddleLine()
    {
        Fresh();
        machine.reelzoom = false;
        // With one line, only the middle row counts.
        machine.lines = 1;
        var table = new (int symbol, int count, int pays)[] { (1, 2, 2), (1, 3, 5), (1, 4, 25), (1, 5, 100), (2, 2, 0), (2, 3, 5),
            (3, 4, 25), (4, 5, 100), (5, 4, 50), (6, 5, 125), (7, 5, 250), (8, 4, 75), (9, 3, 15), (9, 5, 400), (10, 2, 2),
            (10, 3, 25), (11, 4, 100), (11, 5, 750), (12, 2, 20), (12, 3, 400), (12, 4, 4000), (12, 5, 6000) };
        foreach (var (symbol, count, pays) in table)
        {
            // The first count reels carry the symbol and the rest carry x + 2. So (9, 3) spins 9 9
            // 9 5 6, and the run stops at count.
            Score(Enumerable.Range(0, 5).Select(x => x < count ? symbol : x + 2).ToArray());
            Assert.True(pays == machine.totalwin, $"{count} x {symbol} paid {machine.totalwin}");
        }
        // At bet 3, three nines pay 15 × 3 = 45.
        machine.bet = 3;
        Score(Nines);
        Assert.Equal(45, machine.totalwin);
    }

    [Fact]
    public void WildDoublesOnlyTheRunItIsIn()
    {
        Fresh();
        machine.reelzoom = false;
        machine.lines = 1;
        // A wild 12 inside the run doubles it. 9 12 9 pays 15 × 2 = 30, and 9 9 9 9 12 counts as
        // five nines, 400 × 2 = 800. After a 2 has broken the run, the wild adds nothing, and
        // three nines pay 15.
        foreach (var (mid, pays) in new[] { (new[] { 9, 12, 9, 2, 2 }, 30), (new[] { 12, 9, 9, 2, 2 }, 30), (new[] { 9, 9, 9, 9, 12 }, 800), (new[] { 9, 9, 9, 2, 12 }, 15) })
        {
            Score(mid);
            Assert.Equal(pays, machine.totalwin);
        }
    }

    [Fact]
    public void ScattersPayAnywhereOnTheReels()
    {
        Fresh();
        machine.reelzoom = false;
        foreach (var (count, pays) in new[] { (1, 0), (2, 2), (3, 5), (4, 20), (5, 100), (6, 100) })
        {
            int[] top = (int[])Top.Clone(), bottom = (int[])Bottom.Clone();
            // Scatters (13) fill top-row reels 3 to 5 first, then bottom-row reels 3 to 5; count 4
            // puts them at top 3, 4, 5 and bottom 3. Six pay the same 100 as five.
            for (int i = 0; i < count; i++) (i < 3 ? top : bottom)[2 + i % 3] = 13;
            Spin(top, Mid, bottom, "wait 5");
            Assert.Equal(pays, machine.totalwin);
        }
    }

    [Fact]
    public void BetAndLinesStayWithinTheCredits()
    {
        Fresh();
        // With 50 credits, a change to a stake of 50 is refused, but 48 (2 × 24) is allowed.
        machine.credits = 50;
        var screen = Do("tap BetAdd");
        Assert.Contains("Bet 1", screen);
        Assert.DoesNotContain("BetAdd", Lit(screen));
        Assert.Contains("Bet 2 | Lines 24", Do("tap LineMinus", "tap BetAdd"));
        Assert.Contains("Lines 24", Do("tap LineAdd"));
        Assert.Contains("Lines 25", Do("tap LineMax"));
        Assert.Contains("Bet 1", Do("tap BetMinus", "tap BetMinus"));
        // 26 taps run the lines down to the floor of 1.
        Assert.Contains("Lines 1", Do(Enumerable.Repeat("tap LineMinus", 26).ToArray()));
        (machine.credits, machine.bet, machine.lines) = (55, 3, 25);
        Assert.Contains("Bet 2 | Lines 25", Do("tap BetMinus"));
        (machine.bet, machine.lines) = (3, 19);
        Assert.Contains("Bet 3 | Lines 18", Do("tap LineMinus"));
    }

    [Fact]
    public void TapjoyPointsShortOfTheBetAreSpentFirst()
    {
        Fresh();
        // 10 points cover only part of the 25 stake. All 10 are spent, and the other 15 come from
        // the credits: 500 − 15 = 485.
        TapjoyPlugin.points = 10;
        Menu("tap X", "wait 2");
        Spin(Top, Mid, Bottom);
        Assert.Equal((0, 485, 0), (machine.tapjoycredits, machine.credits, TapjoyPlugin.points));
    }

    [Fact]
    public void GambleColourDoublesSuitQuadruplesWrongLoses()
    {
        Fresh();
        Win();
        Do("tap Gamble", "wait 1");
        Random.InitState(1); // draws red hearts
        Assert.Contains("Total Winnings: 30", Do("tap CardRed", "wait 2"));
        Random.InitState(1);
        // A right suit quadruples, taking 30 to 120 and 120 to 480. A wrong guess loses the
        // winnings, leaving the 475 after the stake, and clears totalwin and gamblego.
        Assert.Contains("Total Winnings: 120", Do("tap CardHearts", "wait 2"));
        Random.InitState(0); // black spades
        Assert.Contains("Total Winnings: 480", Do("tap CardSpades", "wait 2"));
        Random.InitState(3); // red diamonds
        Assert.Contains("Credits: 475", Do("tap CardHearts", "wait 2"));
        Assert.Equal((0, 0), (machine.totalwin, machine.gamblego));
    }

    [Fact]
    public void InterstitialAfterFiveLossesOnFullLinesOrFifteenOrTwentyFiveSpins()
    {
        Fresh();
        machine.reelzoom = false;
        // On full lines, the fifth losing spin brings the interstitial and resets Adverts.loss.
        for (int i = 0; i < 4; i++) Assert.DoesNotContain("Slots shown", Spin(Top, Mid, Bottom, "wait 5"));
        Assert.Contains("Slots shown", Spin(Top, Mid, Bottom, "wait 5"));
        Assert.Equal(0, Adverts.loss);
        machine.lines = 1;
        // On one line, Adverts.loss at 14 shows no interstitial and at 15 shows one; Adverts.spin
        // at 25 also shows one. With showAds off, none appears even at a loss count of 20.
        Adverts.loss = 14;
        Assert.DoesNotContain("Slots shown", Do("wait 0.03"));
        Adverts.loss = 15;
        Assert.Contains("Slots shown", Do("wait 0.03"));
        Adverts.spin = 24;
        Assert.DoesNotContain("Slots shown", Do("wait 0.03"));
        Assert.DoesNotContain("NOT READY", global::Menu.debuglog);
        Adverts.spin = 25;
        Assert.Contains("Slots shown", Do("wait 0.03"));
        machine.showAds = false;
        Adverts.loss = 20;
        Assert.DoesNotContain("Slots shown", Do("wait 0.03"));
    }

    [Fact]
    public void FreeCreditsEveryTwoMinutes()
    {
        Fresh();
        // The free 100 arrives between 119.8 and 120.1 seconds and is still there after a restart.
        Assert.Contains("Credits: 500", Do("wait 119.8"));
        Assert.Contains("Credits: 600", Do("wait 0.3"));
        Assert.Contains("Credits: 600", Restart());
    }

    [Fact]
    public void OptionsAreReadBackAtTheNextStart()
    {
        Fresh();
        // All three options start on, and the taps turn them off. The restart reads them back as
        // false, and BetAdd then makes no beep.
        Menu("tap OPTIONS", "tap SOUND FX: ON", "tap Show Button Labels: ON", "tap SCREEN ZOOM: ON");
        Restart();
        Assert.Equal((false, false, false), (machine.soundfx, machine.showlabel, machine.reelzoom));
        Assert.DoesNotContain("sound: beep", Do("tap BetAdd"));
        Menu("tap OPTIONS", "tap SOUND FX: OFF", "tap Show Button Labels: OFF", "tap SCREEN ZOOM: OFF");
        Restart();
        Assert.Equal((true, true, true), (machine.soundfx, machine.showlabel, machine.reelzoom));
    }

    [Fact]
    public void BillingDeliversOnceSetPaid()
    {
        Fresh();
        AndroidPurchases.paid = true;
        // Once paid, the 10,000-credit item is added to the 500 through addcurrency and saved.
        Assert.Contains("Credits: 10500", Menu("tap GET CREDITS", "tap 10,000 CREDITS - $0.99", "wait 0.1"));
        Assert.Equal(10500, EncryptPP.loadint("8251", "2462"));
        // After the paid REMOVE ADS and the taps on the debug screen, showAds reads true. Restore
        // then turns ads off again, which the stub does only after a paid removeads purchase.
        Do("tap <<", "tap REMOVE ADS", "tap 795 475", "type DEBUG_PASSWORD", "tap OK", "tap 40 40");
        Assert.True(machine.showAds);
        Do("tap Restore");
        Assert.False(machine.showAds);
    }
}
