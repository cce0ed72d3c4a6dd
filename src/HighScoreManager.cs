using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// One high score as the game scene keeps it.
/// </summary>
public class ScoreTop
{
	public string name;
	public int score;
	public string date;
}

/// <summary>
/// Reads the high scores that the game scene keeps in PlayerPrefs: place N, from 0 to 19, under
/// highscoreN_name, highscoreN_score and highscoreN_date.
/// </summary>
public class HighScoreManager
{
	public static HighScoreManager _instance = new HighScoreManager();

	const int MaxScores = 20;

	/// <summary>
	/// The stored scores, best first; places with no score are left out.
	/// </summary>
	public List<ScoreTop> GetHighScore()
	{
		List<ScoreTop> scores = new List<ScoreTop>();
		for (int i = 0; i < MaxScores; i++) {
			int score = PlayerPrefs.GetInt("highscore" + i + "_score", -1);
			if (score >= 0) {
				ScoreTop top = new ScoreTop();
				top.name = PlayerPrefs.GetString("highscore" + i + "_name", "");
				top.score = score;
				top.date = PlayerPrefs.GetString("highscore" + i + "_date", "");
				scores.Add(top);
			}
		}
		return scores.OrderByDescending(s => s.score).ToList();
	}
}
