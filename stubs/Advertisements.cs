// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't be had here.
// No network and no real ads: no ad is ready until a caller sets Advertisement.nextResult;
// Show hands that result to the caller's resultCallback and clears it.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult? nextResult;

		public static bool IsReady(string placementId)
		{
			return nextResult.HasValue;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult? result = nextResult;
			nextResult = null;
			if (result.HasValue && options != null && options.resultCallback != null)
			{
				options.resultCallback(result.Value);
			}
		}
	}
}
