/*
 * Thin static wrappers over Unity's Application.OpenURL and Application.Quit.
 */
using UnityEngine;

namespace ETModel
{
	public static class ApplicationHelper
	{
		public static void OpenUrl(string url)
		{
			Application.OpenURL(url);
		}

		public static void Quit()
		{
			Application.Quit();
		}
	}
}
