/*
 * A protobuf reply that carries an int Error, a Message string and an int RpcId.
 */
namespace ETHotfix
{
	public interface IResponse : Google.Protobuf.IMessage,IMessage
	{
		int Error { get; set; }
		string Message { get; set; }
		int RpcId { get; set; }
	}
}
