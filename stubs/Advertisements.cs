// Plain stand-in of Unity Ads (not its code): no ad network is reached. Once initialized an ad is
// always ready; showing one prints a line, and a rewarded video reports that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId)
		{
			initialized = true;
		}

		public static bool IsReady ()
		{
			return initialized;
		}

		public static bool IsReady (string placementId)
		{
			return initialized;
		}

		public static void Show ()
		{
			Console.WriteLine ("unity ad shown");
		}

		/// <summary>Nobody is there to skip it, so the callback hears Finished.</summary>
		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("unity ad shown: " + placementId);
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
