/*
 * Declares the value types shared by the basic games API: where data is read from, popup gravity,
 * leaderboard collection, start and time span, and video capture modes, overlay states and quality
 * levels, plus the delegate that delivers a received invitation.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1
    }

    public enum Gravity
    {
        TOP = 48,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1
    }

    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);

    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    }

    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }

    public enum VideoCaptureMode
    {
        Unknown = -1,
        File = 0,
        Stream = 1
    }

    public enum VideoCaptureOverlayState
    {
        Unknown = -1,
        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4
    }

    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown is -1, outside the 0 to 3 range the real quality levels use.
        /// </summary>
        Unknown = -1,
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3
    }
}
