// Stand-in for the mobile services plug-in's leaderboard service: no service is reached; it keeps
// each board's best score, prints it on submit and when the board is shown.
using System;
using System.Collections.Generic;

public class UM_GameServiceManager
{
    static UM_GameServiceManager instance;
    readonly Dictionary<string, long> best = new Dictionary<string, long>();

    public static UM_GameServiceManager Instance => instance ?? (instance = new UM_GameServiceManager());

    public void SubmitScore(string leaderboardId, long score)
    {
        if (!best.TryGetValue(leaderboardId, out var kept) || score > kept) best[leaderboardId] = score;
        Console.WriteLine($"[leaderboard] {leaderboardId}: {score} submitted, best {best[leaderboardId]}");
    }

    public void ShowLeaderBoardUI(string leaderboardId)
    {
        Console.WriteLine(best.TryGetValue(leaderboardId, out var kept)
            ? $"[leaderboard] {leaderboardId} shown: best {kept}"
            : $"[leaderboard] {leaderboardId} shown: no score yet");
    }
}
