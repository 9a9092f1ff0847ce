// Plays the scene from typed commands, as a player's taps on the phone, and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Game
{
    public static void Start(string prefsPath)
    {
        PlayerPrefs.path = prefsPath;
        SlotScene.Build();
        Engine.Step();
    }

    // tap NAME, tap X Y, type TEXT or wait SECONDS; returns what went wrong, or null.
    public static string Do(string command)
    {
        var words = command.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "": return null;
            case "tap": return Tap(rest);
            case "type":
                Engine.Type(rest);
                return Frames();
            case "wait":
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) return "wait takes seconds";
                for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0 && !Engine.quit; frames--) Engine.Step();
                return null;
            default: return "commands: tap NAME, tap X Y, type TEXT, wait SECONDS, quit";
        }
    }

    // The centre of a scene object as the camera sees it, or of a GUI button drawn in the last frame.
    static string Tap(string name)
    {
        var xy = name.Split(' ');
        if (!(xy.Length == 2 && float.TryParse(xy[0], CultureInfo.InvariantCulture, out float x) && float.TryParse(xy[1], CultureInfo.InvariantCulture, out float y)))
        {
            var go = Engine.scene.Find(g => g.name == name);
            var button = Engine.gui.Find(d => d.kind == "Button" && Text(d.text) == name);
            if (go != null)
            {
                var p = Camera.main.WorldToScreenPoint(go.transform.position);
                if (p.z <= 0 || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) return name + " is not on the screen";
                x = p.x;
                y = Screen.height - p.y;
            }
            else if (button.kind != null)
            {
                x = button.rect.x + button.rect.width / 2;
                y = button.rect.y + button.rect.height / 2;
            }
            else return "nothing called " + name + " on the screen";
        }
        Engine.Tap(x, y);
        return Frames();
    }

    // The frame that takes the tap or text, then the next one, which on the phone follows at once
    // (machine.Update works out the total before it reads the touch); none after a QUIT.
    static string Frames()
    {
        Engine.Step();
        if (!Engine.quit) Engine.Step();
        return null;
    }

    public static string Report()
    {
        var shown = Engine.scene.Where(go => go.GetComponent<Renderer>()?.enabled == true).ToList();
        var s = new StringBuilder();
        s.AppendLine("camera " + Camera.main.transform.position);
        s.AppendLine("texts: " + string.Join(" | ", shown.Select(go => go.GetComponent<TextMesh>()?.text).Where(t => !string.IsNullOrEmpty(t)).Select(Text)));
        s.AppendLine("shown: " + string.Join(" | ", shown.Where(go => go.GetComponent<TextMesh>() == null)
            .GroupBy(go => go.name.TrimEnd("0123456789".ToCharArray()))
            .Select(g => g.Key + " " + string.Join(" ", g.SelectMany(go => go.GetComponent<Renderer>().materials)
                .Select(m => m.mainTexture?.name).Where(n => n != null && n != "clearT")))));
        s.AppendLine("lit: " + string.Join(" ", Engine.scene.Where(go => go.GetComponent<Light>()?.range > 0).Select(go => go.name)));
        s.AppendLine("gui: " + string.Join(" | ", Engine.gui.Where(d => !string.IsNullOrEmpty(d.text))
            .Select(d => d.kind + " " + Text(d.text) + (d.color.Equals(Color.green) ? " (green)" : d.color.Equals(Color.red) ? " (red)" : ""))));
        foreach (var line in Engine.log) s.AppendLine("  " + line);
        Engine.log.Clear();
        return s.ToString();
    }

    static string Text(string text) => text.Replace('\n', ' ');
}
