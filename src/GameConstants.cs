public static class GameConstants
{
	/// <summary>
	/// The Play Games leaderboard that scores are reported to and shown from.
	/// </summary>
	public const string LeaderboardId = "YOUR_LEADERBOARD_ID";
}
