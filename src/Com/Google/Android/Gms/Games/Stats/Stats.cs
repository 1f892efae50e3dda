/*
 * Loads player stats through an API client; the pending result yields an IPlayerStatsResult
 * carrying both status and stats.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface IPlayerStatsResult : IHasStatus
	{
		IPlayerStats getPlayerStats();
	}

	public interface Stats {
		PendingResult<IPlayerStatsResult> loadPlayerStats(IGoogleApiClient apiClient, bool forceReload);
	}
}
