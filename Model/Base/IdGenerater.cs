namespace ETModel
{
	/// <summary>
	/// Ids unique in this process: the start time in seconds in the high bits, a counter below.
	/// </summary>
	public static class IdGenerater
	{
		private static readonly long start = TimeHelper.Now() / 1000 << 20;
		private static long value;

		public static long GenerateId()
		{
			return start + System.Threading.Interlocked.Increment(ref value);
		}

		public static long GenerateInstanceId()
		{
			return GenerateId();
		}
	}
}
