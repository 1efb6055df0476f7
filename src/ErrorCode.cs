namespace ETHotfix
{
	/// <summary>The Error of a response: 0 is success, any other value the server's error code.</summary>
	public static class ErrorCode
	{
		public const int ERR_Success = 0;
		public const int OK = 0;

		/// <summary>The client's own: the session closed before the response came (a socket error gives its own code).</summary>
		public const int ERR_SessionDisposed = 100001;
	}
}
