using UnityEngine;

namespace ETModel
{
	/// <summary>Where the player keeps its assets.</summary>
	public static class PathHelper
	{
		/// <summary>The assets that came with the player (streaming assets), as a url for UnityWebRequestAsync.</summary>
		public static string AppResPath4Web => "file://" + Application.streamingAssetsPath;

		/// <summary>The folder downloaded bundles are written to.</summary>
		public static string AppHotfixResPath => Application.persistentDataPath;
	}
}
