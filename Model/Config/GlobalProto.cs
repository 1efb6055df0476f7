using System.IO;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// The shipped settings: the realm address, the client version, and where the web settings
	/// (WebConfig.txt) and the downloadable bundles live. A url without a scheme is a folder under
	/// Res/ and is handed out as a file url.
	/// </summary>
	public class GlobalProto
	{
		public string Address;
		public string Version;
		public string AssetBundleServerUrl;
		public string WebUrl;

		public string GetUrl()
		{
			return ToUrl(this.AssetBundleServerUrl);
		}

		public string GetWebUrl()
		{
			return ToUrl(this.WebUrl);
		}

		private static string ToUrl(string url)
		{
			if (url.Contains("://"))
			{
				return url;
			}
			return "file://" + Path.Combine(Application.dataPath, url);
		}
	}
}
