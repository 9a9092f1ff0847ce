// Plays the scene that host/ builds, with the commands a user types; each test starts as a fresh start would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time, since they share the game's statics and one prefs path.
/// </summary>
static class Play
{
    // Reels that pay nothing on any line: no two first symbols alike, no wild, no scatter.
    public static readonly int[] Top = { 2, 5, 8, 8, 8 }, Mid = { 3, 6, 10, 10, 10 }, Bottom = { 4, 7, 11, 11, 11 };
    // Three nines on the middle line: line 1 alone pays 15 a bet.
    public static readonly int[] Nines = { 9, 9, 9, 10, 10 };

    static string prefs;

    public static machine Machine => GameObject.FindWithTag("Player").GetComponent<machine>();

    public static string Fresh()
    {
        // The last test's prefs file goes; a new random path starts empty.
        if (prefs != null) File.Delete(prefs);
        prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        return Restart();
    }

    // Every static of the game, the engine and the plug-ins as a new process has it, before anything ran.
    static readonly (FieldInfo field, object value)[] statics = new[] { typeof(machine), typeof(Engine), typeof(Game) }
        .SelectMany(a => a.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)
        .SelectMany(t =>
        {
            // Run first so each captured value is the one left by the static initialisers.
            RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
        })
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    // Quits and starts again on the same prefs file: no static outlives the first start.
    public static string Restart()
    {
        foreach (var (field, value) in statics)
            field.SetValue(null, value == null || value is string || value is Delegate || value.GetType().IsValueType
                ? value : Activator.CreateInstance(value.GetType()));
        Game.Start(prefs);
        return Game.Report();
    }

    // Runs the commands; the screen after the last, with the log of them all.
    public static string Do(params string[] commands)
    {
        foreach (var command in commands) Assert.Null(Game.Do(command));
        return Game.Report();
    }

    // Taps Spin, stops the reels on the rows given, and waits for the win.
    public static string Spin(int[] top, int[] mid, int[] bottom, string wait = "wait 7")
    {
        Do("tap Spin");
        var m = Machine;
        // Written after the tap and before the wait, so the stops and rows set here are what the
        // game scores.
        m.stopreel = new[] { 1, 1, 1, 1, 1 };
        for (int x = 0; x < 5; x++)
        {
            machine.topreel[x] = top[x];
            machine.reel[x] = mid[x];
            machine.bottomreel[x] = bottom[x];
        }
        return Do(wait);
    }

    public static string Win() => Spin(Top, Nines, Bottom);

    public static string Menu(params string[] taps) => Do(new[] { "tap gear", "wait 1" }.Concat(taps).ToArray());

    // The buttons whose light is on, from the screen's `lit:` line.
    public static string Lit(string screen) => screen.Split("lit:")[1].Split('\n')[0];
}
