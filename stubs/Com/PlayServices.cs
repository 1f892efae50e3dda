// Stand-in for Google Play services: the types that the SDK files in src/ name, declared bare,
// since nothing calls any of their members.
namespace Com.Google.Android.Gms.Common.Api
{
	public interface IStatus
	{
	}

	public interface IGoogleApiClient
	{
	}

	public class PendingResult<R>
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface IPlayerStats
	{
	}
}
