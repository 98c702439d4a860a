// Stand-in for the dreamlo leaderboard client and its web server, which are not rebuilt: the scores are kept in memory
// on the scene's leaderboard object, each name with its best score.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class dreamloLeaderBoard : MonoBehaviour
{
  public struct Score
  {
    public string playerName;
    public int score;
  }

  public string publicCode = "";
  public string privateCode = "";
  private readonly Dictionary<string, int> _scores = new Dictionary<string, int>();

  public static dreamloLeaderBoard GetSceneDreamloLeaderboard() { return FindObjectOfType<dreamloLeaderBoard>(); }

  public void AddScore(string playerName, int totalScore)
  {
    if (!_scores.TryGetValue(playerName, out int best) || totalScore > best) _scores[playerName] = totalScore;
  }

  public List<Score> ToListHighToLow()
  {
    return _scores.OrderByDescending(s => s.Value).Select(s => new Score { playerName = s.Key, score = s.Value }).ToList();
  }
}
