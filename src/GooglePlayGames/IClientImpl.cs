using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    /// <summary>
    /// Internal bridge to the native Play Games client; each call takes a native pointer (IntPtr)
    /// to the API client.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Sets the gravity of popups.
        /// </summary>
        /// <param name="gravity"> The gravity of the popup. </param>
        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);

        /// <summary>
        /// reset asks for a fresh token client instead of reusing one.
        /// </summary>
        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Creates the platform configuration.
        /// </summary>
        /// <returns>The platform configuration.</returns>
        /// <param name="clientConfig">Client config.</param>
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        /// <summary>
        /// Results come back through the callback, paired with a status code to check before using
        /// the stats.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);
    }

    /// <summary>
    /// Reports progress for the given id; the bool callback gets the outcome.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
