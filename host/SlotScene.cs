// Builds the scene the scripts expect, as the Unity scene held it: every script on
// its object, with tags, layers, colliders, lights, sounds and the two prefabs. The art and sounds
// are missing, so each Texture, AudioClip and GUISkin field gets a blank one named after the field.
using System;
using UnityEngine;

public static class SlotScene
{
    const int Buttons = 8;

    public static void Build()
    {
        // Set before any script starts: freecoin reads these in Start, so at 480 high its font is
        // 480/20 = 24 and its box 60 high.
        Screen.width = 800;
        Screen.height = 480;

        var lines = Engine.Prefab("LinesScreen");
        Fill(lines.AddComponent<Renderer>()).materials = Materials(25);
        Fill(lines.AddComponent<Lines>());
        var mini = Engine.Prefab("MiniGame");
        Fill(mini.AddComponent<Renderer>()).materials = Materials(2);
        Fill(mini.AddComponent<minigame>());

        // The camera first: it moves before the machine casts a tap into the scene.
        Make("Main Camera", "MainCamera", machine.maincamV, typeof(Camera), typeof(CameraS));
        var player = Make("Player", "Player", default, typeof(AudioSource), typeof(machine), typeof(Menu), typeof(Adverts), typeof(freecoin));
        // Fill sets only asset fields, so object references such as this one and Gamble.MiniGame
        // are wired by hand.
        player.GetComponent<machine>().LinesScreen = lines;
        Make("Finish", "Finish", default, typeof(AudioSource), typeof(JackPot));
        Make("music", null, default, typeof(AudioSource), typeof(music));

        // Layer 8 is what a tap may select: the reel screen, the pay table and the buttons.
        Size(Make("MainScreen", null, new Vector3(0, 3.4f, 0), typeof(Renderer), typeof(MainScreen)), 2, 1.2f);
        Size(Make("PayOuts", null, new Vector3(0, 6.5f, 1.5f), typeof(Renderer), typeof(PayOuts)), 2, 1);
        for (int id = 0; id < 5; id++)
        {
            Make("reelT" + id, null, default, typeof(Renderer), typeof(reelT)).GetComponent<reelT>().ID = id;
            Make("reelM" + id, null, default, typeof(Renderer), typeof(reelM)).GetComponent<reelM>().ID = id;
            Make("reelB" + id, null, default, typeof(Renderer), typeof(reelB)).GetComponent<reelB>().ID = id;
        }
        foreach (var display in new[] { typeof(Bank), typeof(BetDisplay), typeof(LinesDisplay), typeof(Total), typeof(TotalWins), typeof(PayoutText) })
            Make(display.Name, null, default, typeof(Renderer), typeof(TextMesh), display);

        // Below the reels as the main camera sees them, clear of the menu's gear and GP corners.
        Button("BetMinus", -4, 1.2f, 0.8f, 0.5f, typeof(BetMinus));
        Button("BetAdd", -3, 1.2f, 0.8f, 0.5f, typeof(BetAdd));
        Button("LineMinus", -1.5f, 1.2f, 0.8f, 0.5f, typeof(LineMinus));
        Button("LineAdd", -0.5f, 1.2f, 0.8f, 0.5f, typeof(LineAdd));
        Button("LineMax", 0.5f, 1.2f, 0.8f, 0.5f, typeof(LineMax));
        Button("Gamble", 2, 1.2f, 0.8f, 0.5f, typeof(Gamble), typeof(AudioSource)).GetComponent<Gamble>().MiniGame = mini;
        Button("Spin", 3.5f, 1.2f, 0.8f, 0.5f, typeof(Spin));
        // In front of the reel screen, where the zoomed camera sees them during the gamble.
        Button("CardBlack", -0.5f, 3.75f, 0.4f, 0.3f, typeof(CardBlack));
        Button("CardRed", 0.5f, 3.75f, 0.4f, 0.3f, typeof(CardRed));
        Button("CardClubs", -0.75f, 3.4f, 0.4f, 0.3f, typeof(CardClubs));
        Button("CardSpades", -0.25f, 3.4f, 0.4f, 0.3f, typeof(CardSpades));
        Button("CardHearts", 0.25f, 3.4f, 0.4f, 0.3f, typeof(CardHearts));
        Button("CardDiamonds", 0.75f, 3.4f, 0.4f, 0.3f, typeof(CardDiamonds));
        Button("CashOut", 0, 3.05f, 0.4f, 0.3f, typeof(CashOut), typeof(AudioSource));

        foreach (var label in new[] { "BET -", "BET +", "LINE -", "LINE +", "MAX LINES", "SPIN" })
            Make(label + " label", null, default, typeof(Renderer), typeof(TextMesh), typeof(lables)).GetComponent<TextMesh>().text = label;
        Make("GAMBLE label", null, default, typeof(Renderer), typeof(TextMesh), typeof(lablesgamble)).GetComponent<TextMesh>().text = "GAMBLE";

        // Between the menu's camera and the machine, behind the main camera: the menu's taps stop here.
        var backdrop = new GameObject("MenuBackdrop");
        // Left on the default layer, not Buttons, so the machine's tap never selects it.
        backdrop.transform.position = new Vector3(0, 0, -8);
        backdrop.AddComponent<Collider>().size = new Vector3(200, 200, 0.1f);
    }

    static GameObject Make(string name, string tag, Vector3 position, params Type[] components)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        go.transform.position = position;
        foreach (var type in components) Fill(go.AddComponent(type));
        return go;
    }

    static GameObject Button(string name, float x, float y, float width, float height, params Type[] scripts)
    {
        var go = Make(name, null, new Vector3(x, y, 0), scripts);
        Size(go, width, height);
        // The report's lit: line lists the buttons whose light is on, as BetMinus once the bet is
        // 2.
        go.AddComponent<Light>();
        return go;
    }

    static void Size(GameObject go, float width, float height)
    {
        go.layer = Buttons;
        go.AddComponent<Collider>().size = new Vector3(width, height, 0.1f);
    }

    /// <summary>
    /// Each slot gets its own new Material; ConvertAll uses the null array only for its length.
    /// </summary>
    static Material[] Materials(int count) => Array.ConvertAll(new Material[count], m => new Material());

    // As the inspector would: a blank asset, named after the field, in each empty asset field.
    static T Fill<T>(T component) where T : Component
    {
        // GetFields with no flags returns public instance fields only, so private asset fields
        // stay null.
        foreach (var field in component.GetType().GetFields())
            if ((typeof(Texture).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(GUISkin))
                && field.GetValue(component) == null)
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                // Tests match sounds by this name, as in sound: ap plays.
                asset.name = field.Name;
                field.SetValue(component, asset);
            }
        return component;
    }
}
