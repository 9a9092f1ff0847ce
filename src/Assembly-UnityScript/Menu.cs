/*
 * Draws the settings and store overlay with immediate-mode GUI, driven by the integer menu, which
 * each OnGUI pass reads to choose a panel. State 0 shows a gear button, which opens the main list
 * (1). From there the list leads to credits (2), stats (3) and options (4). In Update, a pointer
 * in a screen corner opens a password prompt (5) that leads to a diagnostics panel (6). Static
 * flags and the debug log are shared with whatever calls the public callbacks at the end. Sign-in,
 * purchases and offers go out through GoogleGamesBinding, AndroidPurchases and TapjoyPlugin, and
 * settings persist in PlayerPrefs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
	/// <summary>
	/// SW and SH are cached by Start, and SR is SW / SH. Since SW / SR equals SH, a width written
	/// as SW / n / SR equals SH / n, which gives square buttons: at 1920x1080, SR is about 1.78 and
	/// SW / 8 / SR is 135, the same as SH / 8.
	/// </summary>
	public float SW;

	public float SH;

	public float SR;

	public GUISkin menuskin;

	public Texture2D gear;

	public Texture2D GC;

	public Texture2D GP;

	/// <summary>
	/// 0 is no panel, 1 the main list, 2 credits, 3 stats, 4 options, 5 the password prompt and 6
	/// the diagnostics panel, as OnGUI draws them.
	/// </summary>
	public int menu;

	[NonSerialized]
	public static bool gamecenterlogin;

	[NonSerialized]
	public static bool googleplaylogin;

	/// <summary>
	/// State 5 compares the typed text with this value, and a match opens state 6.
	/// </summary>
	private string password = "DEBUG_PASSWORD";

	[NonSerialized]
	public static string debuglog = string.Empty;

	/// <summary>
	/// The field starts holding the prompt text itself, which the user has to overwrite.
	/// </summary>
	private string enterpassword = "Enter Password";

	private bool canMakePayments = true;

	/// <summary>
	/// The sizes are read only here, so the layout does not follow later changes to the screen
	/// size.
	/// </summary>
	public virtual void Start()
	{
		this.SW = Screen.width;
		this.SH = Screen.height;
		this.SR = this.SW / this.SH;
	}

	public virtual void Awake()
	{
		// GooglePlayLogged writes AutoLogin, so after one successful sign-in every later launch
		// signs in without a tap.
		if (PlayerPrefs.HasKey("AutoLogin"))
		{
			GoogleGamesBinding.DoSignIn();
		}
	}

	public virtual void OnGUI()
	{
		if (Menu.debuglog.Length > 1000)
		{
			Menu.debuglog = string.Empty;
		}
		GUI.skin = this.menuskin;
		GUI.color = Color.white;
		// The font scales with screen height, for example 1080 / 20 = 54. State 6 lowers it later
		// in the same pass, and this line restores it on the next pass.
		GUI.skin.button.fontSize = GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.textField.fontSize = GUI.skin.textArea.fontSize = (int)(this.SH / 20f);
		// The gear and sign-in buttons show only when no panel is open and the camera's z is below
		// -2.
		if (this.menu == 0 && !(CameraS.camP.z >= -2f))
		{
			if (GUI.Button(new Rect(0, Screen.height - this.SH / 8f, this.SW / 8f / this.SR, this.SH / 8f), this.gear))
			{
				// Moves the camera to a fixed position behind the menu. The X in state 1 sends it
				// back to machine.maincamV.
				CameraS.camP = new Vector3(0, 12, -27);
				this.menu = 1;
			}
			// The green tint marks the signed-in state. It persists only until the top of the next
			// pass resets GUI.color to white.
			if (Menu.googleplaylogin)
			{
				GUI.color = Color.green;
			}
			else
			{
				GUI.color = Color.white;
			}
			// Signs in or out depending on googleplaylogin, which only GooglePlayLogged and
			// LogOutGooglePlay change.
			if (GUI.Button(new Rect(Screen.width - this.SW / 7f / this.SR, Screen.height - this.SH / 7f, this.SW / 7f / this.SR, this.SH / 7f), this.GP))
			{
				if (!Menu.googleplaylogin)
				{
					GoogleGamesBinding.DoSignIn();
				}
				else
				{
					GoogleGamesBinding.DoSignOut();
				}
			}
		}
		// The states are tested by separate ifs rather than else-ifs. So a forward move, such as 1
		// to 2, draws the new panel in the same pass. A move back to 1 shows on the next pass,
		// because the state 1 block has already run.
		if (this.menu == 1)
		{
			// Each panel draws its backing box twice, which stacks the skin's box background.
			GUI.Box(new Rect(this.SW / 4f, this.SH / 15f, this.SW / 2f, this.SH / 1.1f), string.Empty);
			GUI.Box(new Rect(this.SW / 4f, this.SH / 15f, this.SW / 2f, this.SH / 1.1f), string.Empty);
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f, this.SW / 3f, this.SH / 8f), "GET CREDITS"))
			{
				this.menu = 2;
			}
			// The rows stack downward from SH / 11 in steps of SH / 8, so row k sits at SH / 11 +
			// k * SH / 8.
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f + this.SH / 8f * 1f, this.SW / 3f, this.SH / 8f), "STATS"))
			{
				this.menu = 3;
			}
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f + this.SH / 8f * 2f, this.SW / 3f, this.SH / 8f), "LEADERBOARDS"))
			{
				GoogleGamesBinding.DoShowAllLeaderboards();
			}
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f + this.SH / 8f * 3f, this.SW / 3f, this.SH / 8f), "ACHIEVEMENTS"))
			{
				GoogleGamesBinding.DoShowAllAchievements();
			}
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f + this.SH / 8f * 4f, this.SW / 3f, this.SH / 8f), "OPTIONS"))
			{
				this.menu = 4;
			}
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f + this.SH / 8f * 5f, this.SW / 3f, this.SH / 8f), "* RATE *"))
			{
				Application.OpenURL("market://details?id=com.example.slots");
			}
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 11f + this.SH / 8f * 6f, this.SW / 3f, this.SH / 8f), "REMOVE ADS"))
			{
				// Only a product id string is passed here. The result of the purchase is handled
				// outside this class.
				AndroidPurchases.PurchaseItem("removeads");
			}
			// The close button sits at the panel's right edge, SW / 4 + SW / 2, minus its own
			// width of SW / 10 / SR.
			if (GUI.Button(new Rect(this.SW / 4f + this.SW / 2f - this.SW / 10f / this.SR, this.SH / 15f, this.SW / 10f / this.SR, this.SH / 10f), "X"))
			{
				// Requests a refresh of the points, returns the camera to the main view and closes
				// the menu.
				TapjoyPlugin.GetTapPoints();
				CameraS.camP = machine.maincamV;
				this.menu = 0;
			}
		}
		if (this.menu == 2)
		{
			GUI.Box(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 1.25f), string.Empty);
			GUI.Box(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 1.25f), string.Empty);
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 7f, this.SW / 3f, this.SH / 8f), "FREE CREDITS"))
			{
				TapjoyPlugin.ShowOffers();
			}
			// Purchase rows are shown on iPhone only while canMakePayments is true, and on Android
			// or in the editor always.
			if ((Application.platform == RuntimePlatform.IPhonePlayer && this.canMakePayments) || Application.platform == RuntimePlatform.Android || Application.isEditor)
			{
				if (GUI.Button(new Rect(this.SW / 4f, this.SH / 7f + this.SH / 8f * 1f, this.SW / 2f, this.SH / 8f), "10,000 CREDITS - $0.99"))
				{
					AndroidPurchases.PurchaseItem("10000credits");
				}
				if (GUI.Button(new Rect(this.SW / 4f, this.SH / 7f + this.SH / 8f * 2f, this.SW / 2f, this.SH / 8f), "21,000 CREDITS - $1.99"))
				{
					AndroidPurchases.PurchaseItem("21000credits");
				}
				if (GUI.Button(new Rect(this.SW / 4f, this.SH / 7f + this.SH / 8f * 3f, this.SW / 2f, this.SH / 8f), "32,250 CREDITS - $2.99"))
				{
					AndroidPurchases.PurchaseItem("32250credits");
				}
				if (GUI.Button(new Rect(this.SW / 4f, this.SH / 7f + this.SH / 8f * 4f, this.SW / 2f, this.SH / 8f), "43,500 CREDITS - $3.99"))
				{
					AndroidPurchases.PurchaseItem("43500credits");
				}
				if (GUI.Button(new Rect(this.SW / 4f, this.SH / 7f + this.SH / 8f * 5f, this.SW / 2f, this.SH / 8f), "55,000 CREDITS - $4.99"))
				{
					AndroidPurchases.PurchaseItem("55000credits");
				}
			}
			if (GUI.Button(new Rect(this.SW / 4f + this.SW / 2f - this.SW / 10f / this.SR, this.SH / 8f, this.SW / 10f / this.SR, this.SH / 10f), "<<"))
			{
				this.menu = 1;
			}
		}
		if (this.menu == 3)
		{
			GUI.Box(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 1.25f), string.Empty);
			GUI.Box(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 1.25f), string.Empty);
			GUI.Box(new Rect(this.SW / 3f, this.SH / 6f, this.SW / 3f, this.SH / 6f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Wins: ", machine.lifewins), "\nLosses: "), machine.lifeloss));
			GUI.Box(new Rect(this.SW / 3f, this.SH / 6f + this.SH / 6f, this.SW / 3f, this.SH / 6f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Wins: $", machine.lifewinsCredits), "\nLosses: $"), machine.lifelossCredits));
			GUI.Box(new Rect(this.SW / 3.5f, this.SH / 6f + this.SH / 6f * 2f, this.SW / 2.25f, this.SH / 8f), RuntimeServices.op_Addition("Spent: $", machine.lifespent));
			// When spending and winnings are equal, neither branch runs and no profit row appears.
			// With lifespent 5 and lifewinsCredits 3, it shows "Profit: $-2" in red.
			if (machine.lifespent > machine.lifewinsCredits)
			{
				GUI.color = Color.red;
				GUI.Box(new Rect(this.SW / 3.5f, this.SH / 6f + this.SH / 6f * 2f + this.SH / 8f, this.SW / 2.25f, this.SH / 8f), RuntimeServices.op_Addition("Profit: $", machine.lifewinsCredits - machine.lifespent));
			}
			if (machine.lifespent < machine.lifewinsCredits)
			{
				GUI.color = Color.green;
				GUI.Box(new Rect(this.SW / 3.5f, this.SH / 6f + this.SH / 6f * 2f + this.SH / 8f, this.SW / 2.25f, this.SH / 8f), RuntimeServices.op_Addition("Profit: $", machine.lifewinsCredits - machine.lifespent));
			}
			// Resets the colour so the tint does not carry over to the buttons below.
			GUI.color = Color.white;
			if (GUI.Button(new Rect(this.SW / 3f, this.SH / 8f + this.SH / 1.25f - this.SH / 10f, this.SW / 3f, this.SH / 10f), "reset"))
			{
				// Zeroes the five lifetime counters held on machine, and only those.
				machine.lifewins = 0;
				machine.lifeloss = 0;
				machine.lifewinsCredits = 0;
				machine.lifelossCredits = 0;
				machine.lifespent = 0;
			}
			if (GUI.Button(new Rect(this.SW / 4f + this.SW / 2f - this.SW / 10f / this.SR, this.SH / 8f, this.SW / 10f / this.SR, this.SH / 10f), "<<"))
			{
				this.menu = 1;
			}
		}
		if (this.menu == 4)
		{
			GUI.Box(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 1.15f), string.Empty);
			GUI.Box(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 1.15f), string.Empty);
			// Each toggle stores 0 under its key when switched off and deletes the key when
			// switched on. So only the off state is persisted, and a missing key goes with ON.
			if (GUI.Button(new Rect(this.SW / 4f, this.SH / 8f * 2f, this.SW / 2f, this.SH / 8f), RuntimeServices.op_Addition("MUSIC: ", !machine.musicfx ? "OFF" : "ON")))
			{
				if (machine.musicfx)
				{
					machine.musicfx = false;
					PlayerPrefs.SetInt("music", 0);
				}
				else
				{
					machine.musicfx = true;
					if (PlayerPrefs.HasKey("music"))
					{
						PlayerPrefs.DeleteKey("music");
					}
				}
			}
			if (GUI.Button(new Rect(this.SW / 4f, this.SH / 8f * 3f, this.SW / 2f, this.SH / 8f), RuntimeServices.op_Addition("SOUND FX: ", !machine.soundfx ? "OFF" : "ON")))
			{
				if (machine.soundfx)
				{
					machine.soundfx = false;
					PlayerPrefs.SetInt("sound", 0);
				}
				else
				{
					machine.soundfx = true;
					if (PlayerPrefs.HasKey("sound"))
					{
						PlayerPrefs.DeleteKey("sound");
					}
				}
			}
			if (GUI.Button(new Rect(this.SW / 4f, this.SH / 8f * 4f, this.SW / 2f, this.SH / 8f), RuntimeServices.op_Addition("Show Button Labels: ", !machine.showlabel ? "OFF" : "ON")))
			{
				if (machine.showlabel)
				{
					machine.showlabel = false;
					PlayerPrefs.SetInt("labels", 0);
				}
				else
				{
					machine.showlabel = true;
					if (PlayerPrefs.HasKey("labels"))
					{
						PlayerPrefs.DeleteKey("labels");
					}
				}
			}
			if (GUI.Button(new Rect(this.SW / 4f, this.SH / 8f * 5f, this.SW / 2f, this.SH / 8f), RuntimeServices.op_Addition("SCREEN ZOOM: ", !machine.reelzoom ? "OFF" : "ON")))
			{
				if (machine.reelzoom)
				{
					machine.reelzoom = false;
					PlayerPrefs.SetInt("reelzoom", 0);
				}
				else
				{
					machine.reelzoom = true;
					if (PlayerPrefs.HasKey("reelzoom"))
					{
						PlayerPrefs.DeleteKey("reelzoom");
					}
				}
			}
			if (GUI.Button(new Rect(this.SW / 4f, this.SH / 8f * 6f, this.SW / 2f, this.SH / 8f), "Restore\nPurchase"))
			{
				// Asks AndroidPurchases to restore earlier transactions. State 6 offers the same
				// call.
				AndroidPurchases.RestoreTransactions();
			}
			if (GUI.Button(new Rect(this.SW / 4f + this.SW / 2f - this.SW / 10f / this.SR, this.SH / 8f, this.SW / 10f / this.SR, this.SH / 8f), "<<"))
			{
				this.menu = 1;
			}
		}
		// This state is reached only from Update, by a corner hit while state 1 is open.
		if (this.menu == 5)
		{
			this.enterpassword = GUI.TextField(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 8f), RuntimeServices.op_Addition(string.Empty, this.enterpassword));
			// The button is evaluated first, so the comparison runs only on a click. On a
			// mismatch, the typed text stays and the state remains 5.
			if (GUI.Button(new Rect(this.SW / 4f, this.SH / 8f * 2f, this.SW / 2f / 2f, this.SH / 8f), "OK") && this.enterpassword == this.password)
			{
				this.menu = 6;
			}
			if (GUI.Button(new Rect(this.SW / 4f + this.SW / 2f / 2f, this.SH / 8f * 2f, this.SW / 2f / 2f, this.SH / 8f), "Cancel"))
			{
				this.menu = 1;
			}
		}
		if (this.menu == 6)
		{
			GUI.Box(new Rect(this.SW / 6f, this.SH / 8f, this.SW / 1.25f, this.SH - this.SH / 8f * 2f), string.Empty);
			GUI.Box(new Rect(this.SW / 6f, this.SH / 8f, this.SW / 1.25f, this.SH - this.SH / 8f * 2f), string.Empty);
			// Smaller fonts fit the log. They stay in effect until the next pass sets SH / 20
			// again.
			GUI.skin.button.fontSize = GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.textField.fontSize = GUI.skin.textArea.fontSize = (int)(this.SH / 30f);
			GUI.Label(new Rect(this.SW / 4f, this.SH / 8f, this.SW / 2f, this.SH / 8f), "Credits\nProgram/Design : JD");
			GUI.skin.button.fontSize = GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.textField.fontSize = GUI.skin.textArea.fontSize = (int)(this.SH / 35f);
			GUI.Label(new Rect(this.SW / 6f, this.SH / 8f + this.SH / 8f, this.SW / 1.25f, this.SH - this.SH / 8f * 3f), RuntimeServices.op_Addition("LOG: ", Menu.debuglog));
			// The label reports machine.showAds and Adverts.adReady. A click acts only while key
			// "5345" exists: it then deletes "5345" and "6278" and sets showAds to true.
			if (GUI.Button(new Rect(0f, 0f, this.SW / 5f / this.SR, this.SW / 4f / this.SR), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("showAds:\n\n", machine.showAds), "\n\nadReady:\n\n"), Adverts.adReady)) && PlayerPrefs.HasKey("5345"))
			{
				PlayerPrefs.DeleteKey("5345");
				PlayerPrefs.DeleteKey("6278");
				machine.showAds = true;
			}
			GUI.Box(new Rect(0f, this.SW / 4f / this.SR, this.SW / 5f / this.SR, this.SW / 5f / this.SR * 2f), string.Empty);
			// Shows Adverts.idletime rounded to a whole number, together with Adverts.loss and
			// Adverts.spin.
			GUI.Box(new Rect(0f, this.SW / 4f / this.SR, this.SW / 5f / this.SR, this.SW / 5f / this.SR * 2f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("IdleTime:\n", Mathf.Round(Adverts.idletime)), "\n\nloss:"), Adverts.loss), "\n\nspin:"), Adverts.spin));
			if (GUI.Button(new Rect(0f, this.SH - this.SH / 8f, this.SW / 5f / this.SR, this.SH / 8f), "Restore"))
			{
				AndroidPurchases.RestoreTransactions();
			}
			// The bottom-row buttons are each SW / 5 / SR wide, which is SH / 5, and button k
			// starts at k times that width.
			if (GUI.Button(new Rect(this.SW / 5f / this.SR, this.SH - this.SH / 8f, this.SW / 5f / this.SR, this.SH / 8f), "GetPoints"))
			{
				TapjoyPlugin.GetTapPoints();
			}
			if (GUI.Button(new Rect(this.SW / 5f / this.SR * 2f, this.SH - this.SH / 8f, this.SW / 5f / this.SR, this.SH / 8f), "Spend(1)"))
			{
				TapjoyPlugin.SpendTapPoints(1);
			}
			if (GUI.Button(new Rect(this.SW / 5f / this.SR * 3f, this.SH - this.SH / 8f, this.SW / 5f / this.SR, this.SH / 8f), "BannerON"))
			{
				TapjoyPlugin.GetDisplayAd();
			}
			if (GUI.Button(new Rect(this.SW / 5f / this.SR * 4f, this.SH - this.SH / 8f, this.SW / 5f / this.SR, this.SH / 8f), "BannerOFF"))
			{
				TapjoyPlugin.HideDisplayAd();
			}
			if (GUI.Button(new Rect(this.SW / 5f / this.SR * 5f, this.SH - this.SH / 8f, this.SW / 5f / this.SR, this.SH / 8f), "QUIT"))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(this.SW / 4f + this.SW / 2f - this.SW / 10f / this.SR, this.SH / 8f, this.SW / 10f / this.SR, this.SH / 10f), "<<"))
			{
				this.menu = 1;
			}
		}
	}

	/// <summary>
	/// Runs only while the main list is open. A pointer in the bottom-right corner jumps to the
	/// password prompt. At 1920x1080, that corner is x of at least 1812 and y of at most 108.
	/// </summary>
	public virtual void Update()
	{
		if (this.menu != 1)
		{
			return;
		}
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				// Only the first touch is checked. Screen y counts up from the bottom, so SH - y
				// >= SH - SH / 10 reduces to y <= SH / 10.
				if (!(Input.GetTouch(0).position.x < this.SW - this.SW / 10f / this.SR))
				{
					if (!(this.SH - Input.GetTouch(0).position.y < this.SH - this.SH / 10f))
					{
						this.menu = 5;
					}
				}
			}
		}
		else
		{
			// Here only the pointer position is tested, with no button state.
			if (!(Input.mousePosition.x < this.SW - this.SW / 10f / this.SR))
			{
				if (!(this.SH - Input.mousePosition.y < this.SH - this.SH / 10f))
				{
					this.menu = 5;
				}
			}
		}
	}

	public virtual void Main()
	{
	}

	/// <summary>
	/// Opens the credits panel directly, skipping the main list.
	/// </summary>
	public virtual void promptcredits()
	{
		this.menu = 2;
	}

	public virtual void DebugLog(string log)
	{
		// Appends with no separator, so callers supply their own spacing, as GooglePlayLogged does
		// with padded text.
		Menu.debuglog = RuntimeServices.op_Addition(Menu.debuglog, log);
	}

	public virtual void GameCenterLogged()
	{
	}

	public virtual void LogOutGameCenter()
	{
		Menu.gamecenterlogin = false;
	}

	public virtual void GooglePlayLogged()
	{
		// Sets the flag and loads saved game data, leaderboard metadata and achievements. It then
		// stores AutoLogin so that Awake signs in on the next launch.
		this.DebugLog(" Menu.GooglePlayLogged() ");
		Menu.googleplaylogin = true;
		GoogleGamesBinding.DoLoadGame();
		GoogleGamesBinding.DoLoadLeaderboardMetadata();
		GoogleGamesBinding.DoLoadAchievements();
		PlayerPrefs.SetInt("AutoLogin", 1);
	}

	public virtual void LogOutGooglePlay()
	{
		// Clears only the flag. The AutoLogin key stays, so the next launch still signs in.
		Menu.googleplaylogin = false;
	}
}
