using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// A plain IResponse carrying only Error, Message and RpcId, with no wire format of its own.
	/// </summary>
	public class ResponseMessage : IResponse
	{
		public int Error { get; set; }
		public string Message { get; set; }
		public int RpcId { get; set; }
	}
}
