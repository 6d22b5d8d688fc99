// Stand-in for Unity Ads' Advertisement: no ad network is reached; whether an ad is ready and how
// it ends are set by the example or a test, and the placement last shown is kept.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;
		public static ShowResult result = ShowResult.Finished;
		public static string shownPlacement;

		public static bool IsReady(string placementId = null)
		{
			return ready;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			shownPlacement = placementId;
			if (options != null && options.resultCallback != null)
				options.resultCallback(ready ? result : ShowResult.Failed);
		}
	}
}
