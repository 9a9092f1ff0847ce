/*
 * Runs a five-reel, three-row slot machine with up to 25 paylines: it changes bet and lines, takes
 * the stake, animates the reels, scores lines and scatters, and offers a card gamble on the
 * winnings. SpinSet takes the stake and calls StartSpin, which repeats Spin every 0.05 seconds.
 * Update decays speeds each frame and, once speeds drops to 0.45, runs endSpin. endSpin stops the
 * reels, waits for linecheck (each active payline through checkwin and checkdoubles, then
 * checkscatters) and adds totalwin to credits. Most game state is static, so every instance shares
 * it, and credits and the ad setting are stored through EncryptPP under fixed keys.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;

[System.Serializable]
public class machine : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Stake for one spin. Update keeps it equal to bet * lines, and SpinSet both checks and
    /// deducts this amount.
    /// </summary>
    [System.NonSerialized]
    static public  int totalbet;
    
    public int win = 0;
    public int highwin = 0;
    
    [System.NonSerialized]
    static public  int totalwin;
    [System.NonSerialized]
    static public  float[] reel;
    [System.NonSerialized]
    static public  float[] topreel;
    [System.NonSerialized]
    static public  float[] bottomreel;
    /// <summary>
    /// Last value each reel showed in Spin. When a reel's value grows past this, the reel has moved
    /// forward, so the reel sound starts.
    /// </summary>
    public float[] deltareel = new float[5];
    /// <summary>
    /// The five symbols of the payline being scored, one per reel. linecheck fills it before each
    /// checkwin, and checkwin and checkdoubles read it.
    /// </summary>
    public  int[] lineChk;
    /// <summary>
    /// Per-line win flags, indexed 1 to 25 by payline id; index 0 stays unused. StartSpin allocates
    /// 26 entries, checkwin sets a line to 1 or 0, and endSpin counts the 1s.
    /// </summary>
    [System.NonSerialized]
    static public  int[] lineswin;
    [System.NonSerialized]
    static public  bool displaylines = false;
    [System.NonSerialized]
    static public  bool displaywinninglines = false;
    /// <summary>
    /// A reel advances in Spin only while its entry is 0. Start sets all five to 0.
    /// </summary>
    public  int[] stopreel;
    [System.NonSerialized]
    static public  bool isSpinning = false;
    /// <summary>
    /// Gamble step. endSpin sets it to 1 after a winning spin, Update turns 3 into 4 and starts
    /// Gamble, Gamble sets 2 on a win or back to 0 on a loss, and StartSpin clears it.
    /// </summary>
    [System.NonSerialized]
    static public  int gamblego = 0;
    
    public int freegames = 0;
    /// <summary>
    /// Player's gamble choice, read by Gamble as 1 to 6. Picks 1 and 4 bet on colour only; picks 2,
    /// 3, 5 and 6 bet on colour and suit.
    /// </summary>
    [System.NonSerialized]
    static public  int gamblepick;
    [System.NonSerialized]
    static public  int gamblecolor;
    [System.NonSerialized]
    static public  int gamblesuit;
    public int S1;
    public int S2;
    public int S3;
    public int S4;
    public int S5;
    public int S6;
    public int S7;
    public int S8;
    public int S9;
    public int S10;
    public int S11;
    public int S12;
    public int S13;
    /// <summary>
    /// Multiplier from checkdoubles: 2 when any counted symbol on the line is 12, otherwise 1.
    /// </summary>
    public int doubles = 1;
    /// <summary>
    /// Length of the matched run that checkwin just scored. checkdoubles searches only this many
    /// leading positions for a 12.
    /// </summary>
    public int oimax = 0;
    public  GameObject LinesScreen;
    /// <summary>
    /// Instance of LinesScreen. It is created once, on the first line change or on the first
    /// winning spin with a winning line, and is then reused.
    /// </summary>
    public  object madeline;
    public  AudioClip beep;
    public  AudioClip reelbeep;
    public  AudioClip flipcard;
    public  AudioClip winmed;
    public  AudioClip winbig;
    public  AudioClip jackpot;
    /// <summary>
    /// Second balance that SpinSet spends before credits. changebet and changelines count it as
    /// affordable, and updatetapjoycredits overwrites it.
    /// </summary>
    [System.NonSerialized]
    static public  int tapjoycredits = 0;
    /// <summary>
    /// Lifetime counters. lifewins and lifeloss count spins with and without a win, the Credits
    /// pair adds the amounts, and lifespent adds every stake.
    /// </summary>
    [System.NonSerialized]
    static public  int lifewins = 0;
    [System.NonSerialized]
    static public  int lifeloss = 0;
    [System.NonSerialized]
    static public  int lifewinsCredits = 0;
    [System.NonSerialized]
    static public  int lifelossCredits = 0;
    [System.NonSerialized]
    static public  int lifespent = 0;
    
    public string showspeed = "null";
    
    public int keep = 0;
    
    public bool resetii = false;
    [System.NonSerialized]
    static public  bool showlabel = true;
    [System.NonSerialized]
    static public  bool soundfx = true;
    [System.NonSerialized]
    static public  bool musicfx = true;
    [System.NonSerialized]
    static public  bool reelzoom = true;
    [System.NonSerialized]
    static public  bool showAds = true;
    [System.NonSerialized]
    static public  Vector3 maincamV = new Vector3(0.0f,2.8f,-6.5f);
    [System.NonSerialized]
    static public  Vector3 camscreenV = new Vector3(0.0f,3.4f,-1.04f);
    [System.NonSerialized]
    static public  Vector3 payscreenV = new Vector3(0.0f,6.5f,-0.58f);
    /// <summary>
    /// Starting balance of 500. Start replaces it with the saved value when one exists.
    /// </summary>
    [System.NonSerialized]
    static public  int credits = 500;
    [System.NonSerialized]
    static public  int bet = 1;
    [System.NonSerialized]
    static public  int lines = 25;
    
    /// <summary>
    /// Spin speed. StartSpin sets it to 5, Update decays it while spinning, Spin uses it to stop
    /// reels one by one, and endSpin zeroes it.
    /// </summary>
    public float speeds = 0.0f;
    [System.NonSerialized]
    static public  int lightrange = 1;
    
    /// <summary>
    /// Puts random symbols on the reels, sizes the working arrays, then reads stored credits, the
    /// ad flag and the options. Each option is turned off only by the presence of its key; the
    /// stored value is never read.
    /// </summary>
    virtual public  void Start()
    {
        lightrange = 1;
        RenderSettings.haloStrength = 0.0f;
        reel = new float[5];
        topreel = new float[5];
        bottomreel = new float[5];
        lineChk = new int[5];
        stopreel = new int[5];
        // Each reel shows three consecutive symbols from a 13-symbol cycle. topreel is the centre
        // symbol plus one and bottomreel the centre minus one, both wrapping. For example, a
        // centre of 12 gives 13 and 11, and a centre of 1 gives 2 and 13.
        for (int x = 0; x < 5; x++)
        {
            // For ints, Random.Range excludes the upper bound, so the centre starts at 1 to 12.
            reel[x] = Random.Range(1, 13);
            topreel[x] = reel[x] + 1;
            if (!(topreel[x] <= 13))
            {
                topreel[x] = (topreel[x] - 13);
            }
            bottomreel[x] = reel[x] - 1;
            if (!(bottomreel[x] >= 1))
            {
                bottomreel[x] = (bottomreel[x] + 13);
            }
        }
        if (PlayerPrefs.HasKey("8251"))
        {
            credits = EncryptPP.loadint("8251", "2462");
        }
        if (PlayerPrefs.HasKey("5345"))
        {
            int n = 0;
            n = EncryptPP.loadint("5345", "6278");
            // Any stored value above zero disables ads. adremove stores a random value from 1 to
            // 999, so this check passes after a purchase.
            if (n > 0)
            {
                showAds = false;
            }
        }
        if (PlayerPrefs.HasKey("labels"))
        {
            showlabel = false;
        }
        if (PlayerPrefs.HasKey("music"))
        {
            musicfx = false;
        }
        if (PlayerPrefs.HasKey("sound"))
        {
            soundfx = false;
        }
        if (PlayerPrefs.HasKey("reelzoom"))
        {
            reelzoom = false;
        }
    }
    
    /// <summary>
    /// Ignored during a spin. After adding amount, the bet steps back by only one if bet * lines
    /// exceeds both balances, and it is then floored at 1.
    /// </summary>
    virtual public  void changebet(System.Int32 amount)
    {
        if (!isSpinning)
        {
            if (soundfx)
            {
                audio.PlayOneShot(beep);
            }
            bet += amount;
            // Example: credits 500, no tapjoy credits and 25 lines. Raising the bet from 20 to 21
            // costs 525, which is more than 500, so the bet returns to 20.
            if (bet * lines > credits + tapjoycredits)
            {
                bet--;
            }
            if (bet < 1)
            {
                bet = 1;
            }
        }
    }
    
    /// <summary>
    /// Creates the line display if needed, even during a spin. When not spinning, it shows the
    /// lines and changes their count, stepping back one when the stake becomes unaffordable, then
    /// clamps to 1 to 25.
    /// </summary>
    virtual public  void changelines(System.Int32 amount)
    {
        if (RuntimeServices.EqualityOperator(madeline, null))
        {
            madeline = Instantiate(LinesScreen, new Vector3(0.0f, 0.0217f, -0.0699f), transform.rotation) as GameObject;
        }
        if (!isSpinning)
        {
            if (soundfx)
            {
                audio.PlayOneShot(beep);
            }
            displaylines = true;
            lines += amount;
            // The step back happens before the clamps, so a count pushed above 25 is clamped
            // rather than rechecked against the balance.
            if (bet * lines > credits + tapjoycredits)
            {
                lines--;
            }
            if (lines > 25)
            {
                lines = 25;
            }
            if (lines < 1)
            {
                lines = 1;
            }
        }
    }
    
    /// <summary>
    /// Sets 25 lines without checking bet * lines against the balance. SpinSet refuses the spin
    /// later if the stake is too high.
    /// </summary>
    virtual public  void maxlines()
    {
        if (RuntimeServices.EqualityOperator(madeline, null))
        {
            madeline = Instantiate(LinesScreen, new Vector3(0.0f, 0.0217f, -0.0699f), transform.rotation) as GameObject;
        }
        if (!isSpinning)
        {
            if (soundfx)
            {
                audio.PlayOneShot(beep);
            }
            displaylines = true;
            lines = 25;
        }
    }
    
    /// <summary>
    /// Runs only when not spinning and the two balances together cover totalbet. It deducts the
    /// stake, stores credits, then starts the spin.
    /// </summary>
    virtual public  void SpinSet()
    {
        if (credits + tapjoycredits >= totalbet && !isSpinning)
        {
            if (soundfx)
            {
                audio.PlayOneShot(beep);
            }
            // Tapjoy credits pay first. Example: stake 25 with 10 tapjoy credits spends all 10
            // there and takes 15 from credits. A stake of 25 with 30 tapjoy credits is paid
            // entirely from tapjoy and leaves credits unchanged.
            int tapjoypart = 0;
            if (tapjoycredits > 0)
            {
                if (tapjoycredits < totalbet)
                {
                    tapjoypart = tapjoycredits;
                    tapjoycredits -= tapjoypart;
                    TapjoyPlugin.SpendTapPoints(tapjoypart);
                    credits -= totalbet - tapjoypart;
                }
                // After the partial branch, tapjoycredits is 0, so this branch runs only when
                // tapjoy alone covers the stake.
                if (tapjoycredits >= totalbet)
                {
                    tapjoycredits -= totalbet;
                    TapjoyPlugin.SpendTapPoints(totalbet);
                }
            }
            else
            {
                credits -= totalbet;
            }
            displaylines = false;
            displaywinninglines = false;
            // Credits are stored before the reels move, so the stake is already deducted if play
            // stops mid-spin.
            EncryptPP.saveint("8251", "2462", credits);
            StartSpin();
        }
    }
    
    /// <summary>
    /// Per frame: syncs totalbet, decays the reel speed, ends the spin at the threshold, launches a
    /// pending gamble, and forwards taps or clicks.
    /// </summary>
    virtual public  void Update()
    {
        if (totalbet != bet * lines)
        {
            totalbet = bet * lines;
        }
        if (isSpinning)
        {
            // Exponential decay at half the current speed per second. From 5, the speed reaches
            // 0.45 after about 2 * ln(5 / 0.45) ≈ 4.8 seconds.
            speeds -= 1 * Time.deltaTime * (speeds / 2);
        }
        // endSpin clears isSpinning before its first yield, so it is started only once per spin.
        if (!(speeds > 0.45f) && isSpinning)
        {
            StartCoroutine_Auto(endSpin());
        }
        // Moving to 4 before starting Gamble stops a second Gamble from launching on the next
        // frame.
        if (gamblego == 3)
        {
            gamblego = 4;
            StartCoroutine_Auto(Gamble());
        }
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Adverts.idletime = 0;
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit = new RaycastHit();
                    // Only colliders on layer 8 receive Selected. The first touch counts only in
                    // the frame it begins, and on other platforms the left mouse button is used
                    // instead.
                    if (Physics.Raycast(ray, out hit) && hit.collider.gameObject.layer == 8)
                    {
                        hit.transform.SendMessage("Selected");
                    }
                }
            }
        }
        else if (Input.GetMouseButtonDown(0))
        {
            Adverts.idletime = 0;
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit2 = new RaycastHit();
            if (Physics.Raycast(ray2, out hit2) && hit2.collider.gameObject.layer == 8)
            {
                hit2.transform.SendMessage("Selected");
            }
        }
        // In the editor, keys 2, 3 and 4 play the medium, big and jackpot win effects without a
        // spin.
        if (Application.isEditor)
        {
            if (Input.GetKeyDown("2"))
            {
                StartCoroutine_Auto(MedWin());
            }
            if (Input.GetKeyDown("3"))
            {
                StartCoroutine_Auto(BigWin());
            }
            if (Input.GetKeyDown("4"))
            {
                StartCoroutine_Auto(JackPot());
            }
        }
    }
    
    /// <summary>
    /// Clears the previous result, gives each reel a new random start, moves the camera when zoom
    /// is on, and starts Spin repeating every 0.05 seconds at speed 5.
    /// </summary>
    virtual public  void StartSpin()
    {
        win = 0;
        highwin = 0;
        totalwin = 0;
        gamblego = 0;
        // Payline ids run from 1 to 25, so the array has 26 entries and index 0 is unused.
        lineswin = new int[26];
        for (int x = 0; x < 5; x++)
        {
            // Here the wrap sets the neighbour directly to 1 or 13. With centres of 1 to 12 this
            // gives the same result as the ±13 wrap in Start.
            reel[x] = Random.Range(1, 13);
            topreel[x] = reel[x] + 1;
            if (!(topreel[x] <= 13))
            {
                topreel[x] = 1;
            }
            bottomreel[x] = reel[x] - 1;
            if (!(bottomreel[x] >= 1))
            {
                bottomreel[x] = 13;
            }
        }
        if (reelzoom)
        {
            CameraS.camP = camscreenV;
        }
        if (totalbet >= 1000)
        {
            if (Menu.googleplaylogin || Menu.gamecenterlogin)
            {
                if (!Application.isEditor && Menu.googleplaylogin)
                {
                    GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_HIGH_BET");
                }
            }
        }
        isSpinning = true;
        speeds = 5;
        audio.clip = reelbeep;
        // Spin runs on this timer, independent of frame rate, until endSpin calls CancelInvoke.
        InvokeRepeating("Spin", 0, 0.05f);
    }
    
    /// <summary>
    /// One animation tick. Each free reel can move one symbol, its neighbours are rebuilt with
    /// wraparound, and a random check may make the loop handle the same reel again.
    /// </summary>
    virtual public  void Spin()
    {
        int x = 0;
        for (x = 0; x < 5; x++)
        {
            resetii = false;
            if (stopreel[x] == 0)
            {
                // Reel x advances only while speeds > 4 - x, so the reels stop from left to right.
                // Starting at 5, reel 0 stops near 4 (about 0.45 s), reel 3 near 1 (about 3.2 s),
                // and reel 4 keeps moving until endSpin.
                if (!(speeds - (4 - x) <= 0))
                {
                    reel[x] = reel[x] + 1;
                }
                if (!(reel[x] <= 13))
                {
                    reel[x] = 1;
                }
                if (!(reel[x] >= 1))
                {
                    reel[x] = 13;
                }
                topreel[x] = reel[x] + 1;
                if (!(topreel[x] <= 13))
                {
                    topreel[x] = 1;
                }
                if (!(topreel[x] >= 1))
                {
                    topreel[x] = 13;
                }
                bottomreel[x] = reel[x] - 1;
                if (!(bottomreel[x] <= 13))
                {
                    bottomreel[x] = 1;
                }
                if (!(bottomreel[x] >= 1))
                {
                    bottomreel[x] = 13;
                }
                // A lower value than before means the reel has not moved forward, which covers
                // both a stopped reel and the wrap from 13 to 1. So the reel sound starts only on
                // a forward step.
                if (!(deltareel[x] >= reel[x]))
                {
                    if (soundfx && !audio.isPlaying)
                    {
                        audio.Play();
                    }
                }
                deltareel[x] = reel[x];
                // The chance of landing on a symbol falls as its value rises. Range(1, n) gives 1
                // to n-1 and the reel stays only on 1. Symbol 5 stays half the time and symbol 13
                // one time in nine; Range(1, 2) returns only 1, so 2 to 4 always stay.
                if (!(reel[x] < 2) && !(reel[x] > 4))
                {
                    keep = Random.Range(1, 2);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 5)
                {
                    keep = Random.Range(1, 3);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 6)
                {
                    keep = Random.Range(1, 4);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 7)
                {
                    keep = Random.Range(1, 5);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 8)
                {
                    keep = Random.Range(1, 6);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 9)
                {
                    keep = Random.Range(1, 7);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 10 || reel[x] == 11)
                {
                    keep = Random.Range(1, 8);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 12)
                {
                    keep = Random.Range(1, 9);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                if (reel[x] == 13)
                {
                    keep = Random.Range(1, 10);
                    if (keep > 1)
                    {
                        resetii = true;
                    }
                }
                // Stepping x back makes the for loop handle the same reel again in this tick,
                // advancing it past the symbol it rejected while the reel still moves.
                if (resetii)
                {
                    x--;
                }
            }
        }
    }
    
    /// <summary>
    /// Stops the timer and waits for all line and scatter scoring. It then credits totalwin,
    /// updates the statistics, advert counters and effects, sets gamblego to 1 on a win, stores
    /// credits, and returns the camera half a second later.
    /// </summary>
    virtual public  IEnumerator endSpin()
    {
        CancelInvoke("Spin");
        speeds = 0;
        isSpinning = false;
        // Waiting on linecheck keeps totalwin from being read until every payline and the scatters
        // have added to it.
        yield return StartCoroutine("linecheck");
        credits += totalwin;
        lifespent += totalbet;
        if (totalwin > 0)
        {
            int totallines = 0;
            // Counts the winning lines flagged in lineswin. The count drives the line display and
            // the line-count achievements.
            for (int i = 1; i <= 25; i++)
            {
                if (lineswin[i] == 1)
                {
                    totallines++;
                }
            }
            if (RuntimeServices.EqualityOperator(madeline, null) && totallines > 0)
            {
                madeline = Instantiate(LinesScreen, new Vector3(0.0f, 0.0217f, -0.0699f), transform.rotation) as GameObject;
            }
            // Adverts.loss counts consecutive losing spins: a win resets it and a loss raises it.
            Adverts.spin++;
            Adverts.loss = 0;
            // The object tagged Finish receives CoinsGo with the full win here. Gamble and
            // addcurrency send one tenth of their amount instead.
            GameObject.FindWithTag("Finish").SendMessage("CoinsGo", totalwin);
            lifewins++;
            lifewinsCredits += totalwin;
            gamblego = 1;
            if (Menu.googleplaylogin || Menu.gamecenterlogin)
            {
                if (!Application.isEditor)
                {
                    GoogleGamesBinding.DoSubmitScoreImmediate("YOUR_LEADERBOARD_ID_WINS", totalwin);
                }
            }
            // Thresholds are not exclusive, so several achievements can unlock at once. Example:
            // 12 winning lines unlocks the 5 and 10 line achievements, while exactly 2 lines
            // unlocks none.
            if (Menu.googleplaylogin || Menu.gamecenterlogin)
            {
                if (!Application.isEditor && totallines > 1)
                {
                    if (totallines == 3)
                    {
                        GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_3_LINES");
                    }
                    if (totallines == 4)
                    {
                        GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_4_LINES");
                    }
                    if (totallines >= 5)
                    {
                        GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_5_LINES");
                    }
                    if (totallines >= 10)
                    {
                        GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_10_LINES");
                    }
                    if (totallines >= 20)
                    {
                        GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_20_LINES");
                    }
                    if (totallines >= 25)
                    {
                        GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_25_LINES");
                    }
                }
            }
        }
        else
        {
            Adverts.spin++;
            Adverts.loss++;
            lifeloss++;
            lifelossCredits += totalbet;
        }
        // Stored again because the payout changed credits after SpinSet's save.
        EncryptPP.saveint("8251", "2462", credits);
        yield return new WaitForSeconds(0.5f);
        CameraS.camP = maincamV;
    }
    
    /// <summary>
    /// Scores every active payline in order. Line n is checked only when lines &gt;= n, so choosing
    /// k lines scores the first k patterns.
    /// </summary>
    virtual public  IEnumerator linecheck()
    {
        if (lines >= 1)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(1));
        }
        if (lines >= 2)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(2));
        }
        if (lines >= 3)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(3));
        }
        if (lines >= 4)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(4));
        }
        if (lines >= 5)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(5));
        }
        if (lines >= 6)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(6));
        }
        if (lines >= 7)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(7));
        }
        if (lines >= 8)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(8));
        }
        if (lines >= 9)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(9));
        }
        if (lines >= 10)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(10));
        }
        if (lines >= 11)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(11));
        }
        if (lines >= 12)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(12));
        }
        if (lines >= 13)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(13));
        }
        if (lines >= 14)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(14));
        }
        if (lines >= 15)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)reel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(15));
        }
        if (lines >= 16)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(16));
        }
        if (lines >= 17)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)reel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)reel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(17));
        }
        if (lines >= 18)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(18));
        }
        if (lines >= 19)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(19));
        }
        if (lines >= 20)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(20));
        }
        if (lines >= 21)
        {
            lineChk[0] = (int)reel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)reel[4];
            yield return StartCoroutine(checkwin(21));
        }
        if (lines >= 22)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(22));
        }
        if (lines >= 23)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(23));
        }
        if (lines >= 24)
        {
            lineChk[0] = (int)topreel[0];
            lineChk[1] = (int)bottomreel[1];
            lineChk[2] = (int)bottomreel[2];
            lineChk[3] = (int)bottomreel[3];
            lineChk[4] = (int)topreel[4];
            yield return StartCoroutine(checkwin(24));
        }
        if (lines >= 25)
        {
            lineChk[0] = (int)bottomreel[0];
            lineChk[1] = (int)topreel[1];
            lineChk[2] = (int)topreel[2];
            lineChk[3] = (int)topreel[3];
            lineChk[4] = (int)bottomreel[4];
            yield return StartCoroutine(checkwin(25));
        }
        // Scatters are scored once per spin, after the last payline.
        yield return StartCoroutine("checkscatters");
    }
    
    /// <summary>
    /// Scores the five symbols in lineChk. Each symbol block matches a run from the leftmost reel
    /// in which 12 stands for any symbol, and the block's pay overwrites win. The best win, after
    /// checkdoubles, becomes highwin, which is added to totalwin, and tier selects the win effect.
    /// </summary>
    virtual public  IEnumerator checkwin(System.Int32 lineID)
    {
        int tier = 0;
        highwin = 0;
        win = 0;
        S13 = 0;
        // Symbols 1, 10, 11 and 12 pay from two in a row; symbols 2 to 9 need three.
        if (lineChk[0] == 1 || lineChk[0] == 12)
        {
            if (lineChk[1] == 1 || lineChk[1] == 12)
            {
                win = 2 * bet;
                oimax = 2;
                tier = 1;
                if (lineChk[2] == 1 || lineChk[2] == 12)
                {
                    win = 5 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 1 || lineChk[3] == 12)
                    {
                        win = 25 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 1 || lineChk[4] == 12)
                        {
                            win = 100 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                }
                yield return StartCoroutine("checkdoubles");
                if (win > highwin)
                {
                    highwin = win;
                }
            }
        }
        // win is not cleared between blocks, but highwin changes only inside a block that matched,
        // so a later miss cannot change the result.
        if (lineChk[0] == 2 || lineChk[0] == 12)
        {
            if (lineChk[1] == 2 || lineChk[1] == 12)
            {
                if (lineChk[2] == 2 || lineChk[2] == 12)
                {
                    win = 5 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 2 || lineChk[3] == 12)
                    {
                        win = 25 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 2 || lineChk[4] == 12)
                        {
                            win = 100 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 3 || lineChk[0] == 12)
        {
            if (lineChk[1] == 3 || lineChk[1] == 12)
            {
                if (lineChk[2] == 3 || lineChk[2] == 12)
                {
                    win = 5 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 3 || lineChk[3] == 12)
                    {
                        win = 25 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 3 || lineChk[4] == 12)
                        {
                            win = 100 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 4 || lineChk[0] == 12)
        {
            if (lineChk[1] == 4 || lineChk[1] == 12)
            {
                if (lineChk[2] == 4 || lineChk[2] == 12)
                {
                    win = 5 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 4 || lineChk[3] == 12)
                    {
                        win = 25 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 4 || lineChk[4] == 12)
                        {
                            win = 100 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 5 || lineChk[0] == 12)
        {
            if (lineChk[1] == 5 || lineChk[1] == 12)
            {
                if (lineChk[2] == 5 || lineChk[2] == 12)
                {
                    win = 5 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 5 || lineChk[3] == 12)
                    {
                        win = 50 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 5 || lineChk[4] == 12)
                        {
                            win = 100 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 6 || lineChk[0] == 12)
        {
            if (lineChk[1] == 6 || lineChk[1] == 12)
            {
                if (lineChk[2] == 6 || lineChk[2] == 12)
                {
                    win = 10 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 6 || lineChk[3] == 12)
                    {
                        win = 50 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 6 || lineChk[4] == 12)
                        {
                            win = 125 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 7 || lineChk[0] == 12)
        {
            if (lineChk[1] == 7 || lineChk[1] == 12)
            {
                if (lineChk[2] == 7 || lineChk[2] == 12)
                {
                    win = 10 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 7 || lineChk[3] == 12)
                    {
                        win = 50 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 7 || lineChk[4] == 12)
                        {
                            win = 250 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 8 || lineChk[0] == 12)
        {
            if (lineChk[1] == 8 || lineChk[1] == 12)
            {
                if (lineChk[2] == 8 || lineChk[2] == 12)
                {
                    win = 10 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 8 || lineChk[3] == 12)
                    {
                        win = 75 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 8 || lineChk[4] == 12)
                        {
                            win = 250 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        if (lineChk[0] == 9 || lineChk[0] == 12)
        {
            if (lineChk[1] == 9 || lineChk[1] == 12)
            {
                if (lineChk[2] == 9 || lineChk[2] == 12)
                {
                    win = 15 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 9 || lineChk[3] == 12)
                    {
                        win = 100 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 9 || lineChk[4] == 12)
                        {
                            win = 400 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                    yield return StartCoroutine("checkdoubles");
                    if (win > highwin)
                    {
                        highwin = win;
                    }
                }
            }
        }
        // Symbols 10 and 11 share the highest normal table: 2, 25, 100 and 750 times the bet for
        // runs of 2 to 5.
        if (lineChk[0] == 10 || lineChk[0] == 12)
        {
            if (lineChk[1] == 10 || lineChk[1] == 12)
            {
                win = 2 * bet;
                oimax = 2;
                tier = 1;
                if (lineChk[2] == 10 || lineChk[2] == 12)
                {
                    win = 25 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 10 || lineChk[3] == 12)
                    {
                        win = 100 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 10 || lineChk[4] == 12)
                        {
                            win = 750 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                }
                yield return StartCoroutine("checkdoubles");
                if (win > highwin)
                {
                    highwin = win;
                }
            }
        }
        if (lineChk[0] == 11 || lineChk[0] == 12)
        {
            if (lineChk[1] == 11 || lineChk[1] == 12)
            {
                win = 2 * bet;
                oimax = 2;
                tier = 1;
                if (lineChk[2] == 11 || lineChk[2] == 12)
                {
                    win = 25 * bet;
                    oimax = 3;
                    tier = 2;
                    if (lineChk[3] == 11 || lineChk[3] == 12)
                    {
                        win = 100 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 11 || lineChk[4] == 12)
                        {
                            win = 750 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                }
                yield return StartCoroutine("checkdoubles");
                if (win > highwin)
                {
                    highwin = win;
                }
            }
        }
        // A run of only 12s pays its own table. checkdoubles then doubles it, since every counted
        // position holds 12, so three 12s pay 400 times the bet.
        if (lineChk[0] == 12 || lineChk[0] == 12)
        {
            if (lineChk[1] == 12 || lineChk[1] == 12)
            {
                win = 10 * bet;
                oimax = 2;
                tier = 1;
                if (lineChk[2] == 12 || lineChk[2] == 12)
                {
                    win = 200 * bet;
                    oimax = 3;
                    tier = 3;
                    if (lineChk[3] == 12 || lineChk[3] == 12)
                    {
                        win = 2000 * bet;
                        oimax = 4;
                        tier = 3;
                        if (lineChk[4] == 12 || lineChk[4] == 12)
                        {
                            win = 3000 * bet;
                            oimax = 5;
                            tier = 4;
                        }
                    }
                }
                yield return StartCoroutine("checkdoubles");
                if (win > highwin)
                {
                    highwin = win;
                }
            }
        }
        // This block records the line result for endSpin and the line display, even when the line
        // lost.
        if (highwin > 0)
        {
            lineswin[lineID] = 1;
            displaywinninglines = true;
        }
        else
        {
            lineswin[lineID] = 0;
        }
        totalwin += highwin;
        // tier holds the value from the last block that matched, not necessarily the block that
        // set highwin. Effects start without waiting, so scoring continues while they play.
        if (tier == 2)
        {
            StartCoroutine_Auto(MedWin());
            if (Menu.googleplaylogin)
            {
                GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_MEDIUM_WIN");
            }
        }
        if (tier == 3)
        {
            StartCoroutine_Auto(BigWin());
            if (Menu.googleplaylogin)
            {
                GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_BIG_WIN");
            }
        }
        if (tier == 4)
        {
            StartCoroutine_Auto(JackPot());
            if (Menu.googleplaylogin)
            {
                GoogleGamesBinding.DoUnlockAchievementImmediate("YOUR_ACHIEVEMENT_ID_JACKPOT");
            }
        }
    }
    
    /// <summary>
    /// Doubles win once when any of the first oimax symbols is 12. Two or more 12s still double
    /// only once.
    /// </summary>
    virtual public  void checkdoubles()
    {
        doubles = 1;
        for (int x = 0; x < oimax; x++)
        {
            if (lineChk[x] == 12)
            {
                doubles = 2;
            }
        }
        win *= doubles;
    }
    
    /// <summary>
    /// Counts symbol 13 across all 15 visible cells. The three cells on a reel are consecutive
    /// values, so each reel shows at most one 13 and the count is 0 to 5.
    /// </summary>
    virtual public  void checkscatters()
    {
        S13 = 0;
        for (int x = 0; x < 5; x++)
        {
            if (reel[x] == 13)
            {
                S13++;
            }
            if (topreel[x] == 13)
            {
                S13++;
            }
            if (bottomreel[x] == 13)
            {
                S13++;
            }
        }
        // Scatter pays use the per-line bet, not totalbet. Example: bet 3 with four 13s adds 60 to
        // totalwin.
        if (S13 == 2)
        {
            totalwin += 2 * bet;
        }
        if (S13 == 3)
        {
            totalwin += 5 * bet;
            StartCoroutine_Auto(MedWin());
        }
        if (S13 == 4)
        {
            totalwin += 20 * bet;
            StartCoroutine_Auto(BigWin());
        }
        if (S13 >= 5)
        {
            totalwin += 100 * bet;
            StartCoroutine_Auto(JackPot());
        }
    }
    
    /// <summary>
    /// Resolves the card gamble on totalwin, but only while gamblego is 4. A win doubles or
    /// quadruples totalwin and sets gamblego to 2. A loss zeroes totalwin and returns to the main
    /// camera. Credits are not changed here.
    /// </summary>
    virtual public  IEnumerator Gamble()
    {
        if (gamblego == 4)
        {
            // Both values are 1 or 2, so a colour pick wins half the time and a colour-and-suit
            // pick one time in four.
            gamblecolor = Random.Range(1, 3);
            gamblesuit = Random.Range(1, 3);
            if (gamblepick == 1 && gamblecolor == 2)
            {
                totalwin *= 2;
                gamblego = 2;
            }
            if (gamblepick == 4 && gamblecolor == 1)
            {
                totalwin *= 2;
                gamblego = 2;
            }
            if (gamblepick == 2 && gamblecolor == 2 && gamblesuit == 1)
            {
                totalwin *= 4;
                gamblego = 2;
            }
            if (gamblepick == 3 && gamblecolor == 2 && gamblesuit == 2)
            {
                totalwin *= 4;
                gamblego = 2;
            }
            if (gamblepick == 5 && gamblecolor == 1 && gamblesuit == 1)
            {
                totalwin *= 4;
                gamblego = 2;
            }
            if (gamblepick == 6 && gamblecolor == 1 && gamblesuit == 2)
            {
                totalwin *= 4;
                gamblego = 2;
            }
            // gamblego is still 4 only when no pick matched.
            if (gamblego == 4)
            {
                totalwin = 0;
                yield return new WaitForSeconds(1.5f);
                CameraS.camP = maincamV;
                gamblego = 0;
            }
            else
            {
                yield return new WaitForSeconds(1.5f);
                // One tenth of the new total is sent to the coin effect, with integer division, so
                // a total under 10 sends 0.
                GameObject.FindWithTag("Finish").SendMessage("CoinsGo", totalwin / 10);
                gamblecolor = 0;
                gamblesuit = 0;
            }
        }
    }
    
    virtual public  void CardFlip()
    {
        if (soundfx)
        {
            audio.PlayOneShot(flipcard);
        }
    }
    
    /// <summary>
    /// Plays the medium-win sound. Callers start this coroutine without waiting for it, so its
    /// one-second wait delays nothing else, and the same holds for BigWin and JackPot.
    /// </summary>
    virtual public  IEnumerator MedWin()
    {
        print("Win Med");
        if (soundfx)
        {
            audio.PlayOneShot(winmed);
        }
        yield return new WaitForSeconds(1);
    }
    
    virtual public  IEnumerator BigWin()
    {
        print("Win Big");
        if (soundfx)
        {
            audio.PlayOneShot(winbig);
        }
        yield return new WaitForSeconds(7);
    }
    
    virtual public  IEnumerator JackPot()
    {
        print("JackPot");
        if (soundfx)
        {
            audio.PlayOneShot(jackpot);
        }
        yield return new WaitForSeconds(5.2f);
    }
    
    /// <summary>
    /// Adds purchased or awarded credits, stores them at once, and sends a tenth of the amount to
    /// the coin effect, for example 25 gives 2.
    /// </summary>
    virtual public  void addcurrency(System.Int32 amount)
    {
        credits += amount;
        EncryptPP.saveint("8251", "2462", credits);
        GameObject.FindWithTag("Finish").SendMessage("CoinsGo", amount / 10);
    }
    
    /// <summary>
    /// Stores a random value from 1 to 999. Start reads any positive value as ads removed, so the
    /// setting survives restarts.
    /// </summary>
    virtual public  void adremove()
    {
        showAds = false;
        EncryptPP.saveint("5345", "6278", Random.Range(1, 1000));
    }
    
    /// <summary>
    /// Replaces the tapjoy balance rather than adding to it.
    /// </summary>
    virtual public  void updatetapjoycredits(System.Int32 amount)
    {
        tapjoycredits = amount;
    }
    
    virtual public  void Main()
    {
    }
}
