public static class GameConstants
{
	/// <summary>
	/// Same string as the private constant in shop, so the two must change together.
	/// </summary>
	public const string LeaderboardId = "YOUR_LEADERBOARD_ID";
}
