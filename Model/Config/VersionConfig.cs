using System.Collections.Generic;

namespace ETModel
{
	/// <summary>One file of a download module: its path (module/name), MD5 and size in bytes.</summary>
	public class FileVersionInfo
	{
		public string File;
		public string MD5;
		public long Size;
	}

	/// <summary>A download module's Version.txt: every file it holds, keyed by FileVersionInfo.File.</summary>
	public class VersionConfig
	{
		public Dictionary<string, FileVersionInfo> FileInfoDict = new Dictionary<string, FileVersionInfo>();
	}
}
