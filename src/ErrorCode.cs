namespace ETHotfix
{
	/// <summary>The Error of a response: 0 is success, any other value the server's error code.</summary>
	public static class ErrorCode
	{
		public const int ERR_Success = 0;
		public const int OK = 0;
	}
}
