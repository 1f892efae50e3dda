/*
 * Declares the callback contracts for ad events: interstitial, rewarded video and banner
 * lifecycles, video start and progress, and general ready, shown, closed, reward and loaded
 * notices. Implementers receive these notices, with an isPrecache flag on load and a finished flag
 * when a rewarded video closes.
 */
namespace AppodealAds.Unity.Common
{
	public interface IInterstitialListener
	{
		void OnInterstitialLoaded(bool isPrecache);
		void OnInterstitialFailedToLoad();
		void OnInterstitialShown();
		void OnInterstitialClosed();
		void OnInterstitialClicked();
	}

	public interface IRewardedVideoListener
	{
		void OnRewardedVideoFailedToLoad();
		void OnRewardedVideoShowFailed();
		void OnRewardedVideoShown();
		void OnRewardedVideoExpired();
		void OnRewardedVideoClosed(bool finished);
	}

	public interface IBannerListener
	{
		void OnBannerLoaded(bool isPrecache);
		void OnBannerFailedToLoad();
		void OnBannerShown();
		void OnBannerClicked();
	}

	public interface IVideoProgressListener
	{
		void OnVideoStarted(int duration);
		void OnVideoProgress(int position);
	}

	public interface IAppodealCallbacks
	{
		void OnCallbackReady();
		void OnCallbackClosed();
		void OnCallbackShown();
		void OnCallbackReward(int amount, string name);
		void OnCallbackLoaded(bool isPrecache);
	}
}
