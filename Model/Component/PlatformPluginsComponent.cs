using System;

namespace ETModel
{
	/// <summary>
	/// The device's own services through its platform plug-ins: the clipboard and the photo album. The
	/// player has a clipboard (it keeps the text copied) and no photo album, so picking a photo is
	/// cancelled: the callback is not called.
	/// </summary>
	public class PlatformPluginsComponent : Component
	{
		private string clipboard = "";

		public void Copy(string text)
		{
			this.clipboard = text ?? "";
		}

		public void StartCreatePhotoWithAlbum(Action<string> onPicked)
		{
			Log.Info("no photo album on this device: picking a photo is cancelled");
		}
	}
}
