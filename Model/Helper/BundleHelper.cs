using System;
using System.IO;
using System.Security.Cryptography;

namespace ETModel
{
	public static class BundleHelper
	{
		/// <summary>
		/// A file needs downloading unless the player came with it (same MD5 in the local
		/// VersionConfig) or it was downloaded before (the file under AppHotfixResPath has its MD5).
		/// </summary>
		public static bool IsNeedUpdate(VersionConfig localVersionConfig, FileVersionInfo fileVersionInfo)
		{
			if (localVersionConfig.FileInfoDict.TryGetValue(fileVersionInfo.File, out FileVersionInfo local) && local.MD5 == fileVersionInfo.MD5)
			{
				return false;
			}
			string path = Path.Combine(PathHelper.AppHotfixResPath, fileVersionInfo.File);
			if (!File.Exists(path))
			{
				return true;
			}
			using (MD5 md5 = MD5.Create())
			using (FileStream file = File.OpenRead(path))
			{
				string hash = BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "").ToLower();
				return !string.Equals(hash, fileVersionInfo.MD5, StringComparison.OrdinalIgnoreCase);
			}
		}
	}
}
