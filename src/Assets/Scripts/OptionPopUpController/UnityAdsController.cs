/*
 * Plays a rewarded video through Unity Ads and opens the configured url once the video has been
 * watched to the end. When no ad is ready, the url opens at once. A skipped or failed ad only logs
 * a message.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsController : MonoBehaviour
{
	public string url;
	public void ShowRewardedAd()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			OnWatchedVideo();
		}
	}
	
	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			OnWatchedVideo();
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}

	private void OnWatchedVideo()
	{
		Application.OpenURL (url);
	}
}
