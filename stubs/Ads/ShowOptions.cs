// Stand-in for Unity Ads' ShowOptions: what to call when the ad ends.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}
}
