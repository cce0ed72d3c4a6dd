// Stand-in for the ad, analytics and game-services plugin: each call that the scripts make prints
// its name and arguments, and does nothing more.
using System;

public class PluginScript
{
	public static readonly PluginScript Instance = new PluginScript();

	static void Print(string call, params object[] args)
	{
		Console.WriteLine("PluginScript." + call + "(" + string.Join(", ", args) + ")");
	}

	public void showPub() { Print(nameof(showPub)); }
	public void hidePub() { Print(nameof(hidePub)); }
	public void showPromo() { Print(nameof(showPromo)); }
	public void startAsk4Rate() { Print(nameof(startAsk4Rate)); }
	public void GPGSLogin() { Print(nameof(GPGSLogin)); }
	public void track(string page) { Print(nameof(track), page); }
	public void showMoreGames() { Print(nameof(showMoreGames)); }
	public void showOtherGames() { Print(nameof(showOtherGames)); }
	public void showNews() { Print(nameof(showNews)); }
	public void showLeaderboardAchievements() { Print(nameof(showLeaderboardAchievements)); }
	public void share(string text, string subject, string title, string url) { Print(nameof(share), text, subject, title, url); }
	public void submitAchievement(string id, int percent) { Print(nameof(submitAchievement), id, percent); }
	public void submitScore(string leaderboard, int score) { Print(nameof(submitScore), leaderboard, score); }
}

namespace AndroidPlugin
{
	public static class Core
	{
		public static void SetFullScreenAsync() { Console.WriteLine("AndroidPlugin.Core.SetFullScreenAsync()"); }
	}
}
