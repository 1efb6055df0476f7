namespace ETModel
{
	/// <summary>
	/// How this build was made. The player stands for the Android release build, or the iOS one
	/// (Application.platform): assets come from bundles (IsAsync), not the editor, and the hotfix
	/// assembly is loaded by reflection, not ILRuntime.
	/// </summary>
	public static class Define
	{
		public static bool IsEditorMode => false;

		public static bool IsAsync => true;

		public static bool IsILRuntime => false;

		public static bool IsAndroid => UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android;

		public static bool IsIos => UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer;

		/// <summary>A pad screen (4:3 or wider than tall by less than 1.5).</summary>
		public static bool IsPadAdaptation => (float)UnityEngine.Screen.width / UnityEngine.Screen.height < 1.5f;
	}
}
