/*
 * A response whose serialization methods do nothing: no bytes are written or read, so Error,
 * Message and RpcId never travel through them.
 */
using ETModel;

namespace ETHotfix
{
	public class ResponseMessage : IResponse
	{
		public int Error { get; set; }
		public string Message { get; set; }
		public int RpcId { get; set; }

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			return 0;
		}
	}
}
