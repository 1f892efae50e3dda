// Stand-in for Google Play Games: the types that the SDK files in src/ name, declared bare, since
// nothing calls any of their members.
namespace GooglePlayGames
{
	public class TokenClient
	{
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
	}

	public class CommonStatusCodes
	{
	}

	public class PlayerStats
	{
	}

	public class ResponseStatus
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}
