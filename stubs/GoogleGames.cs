// Stand-in for the Google Play games plug-in (GoogleGamesBinding), a sign-in service: a local
// player signs in at once; the best score per board and the unlocked achievements are kept here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GoogleGamesBinding
{
    static Dictionary<string, int> scores = new Dictionary<string, int>();
    static List<string> achievements = new List<string>();

    public static void DoSignIn()
    {
        Debug.Log("Google Play: signed in");
        GameObject.FindWithTag("Player").SendMessage("GooglePlayLogged");
    }

    public static void DoSignOut()
    {
        Debug.Log("Google Play: signed out");
        GameObject.FindWithTag("Player").SendMessage("LogOutGooglePlay");
    }

    public static void DoSubmitScoreImmediate(string leaderboard, int score)
    {
        if (!scores.TryGetValue(leaderboard, out int best) || score > best) scores[leaderboard] = score;
    }

    public static void DoUnlockAchievementImmediate(string achievement)
    {
        if (!achievements.Contains(achievement)) achievements.Add(achievement);
    }

    /// <summary>
    /// Only logs; the real plug-in opens the leaderboards screen.
    /// </summary>
    public static void DoShowAllLeaderboards() =>
        Debug.Log("Google Play: leaderboards " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));

    public static void DoShowAllAchievements() => Debug.Log("Google Play: achievements " + string.Join(", ", achievements));
    public static void DoLoadGame() => Debug.Log("Google Play: game loaded");
    public static void DoLoadLeaderboardMetadata() => Debug.Log("Google Play: leaderboards loaded");
    public static void DoLoadAchievements() => Debug.Log("Google Play: achievements loaded");
}
