// Stand-in for the leaderboard service, which is not rebuilt here: it keeps the submitted
// scores and prints them, best first, where the service would show its leaderboard.
using System;
using System.Collections.Generic;
using System.Linq;

public class GooglePlayIntegration
{
    public static GooglePlayIntegration SharedInstance = new GooglePlayIntegration();
    public List<int> scores = new List<int>();

    public void submitScore(int score)
    {
        scores.Add(score);
        Console.WriteLine("Leaderboard: score " + score + " submitted");
    }

    public void showLeaderboard()
    {
        Console.WriteLine("Leaderboard: " + string.Join(", ", scores.OrderByDescending(score => score)));
    }
}
