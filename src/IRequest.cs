/*
 * A protobuf request with an int RpcId, the same field that IResponse also declares.
 */
namespace ETHotfix
{
	public interface IRequest : Google.Protobuf.IMessage,IMessage
	{	
		int RpcId { get; set; }
	}
}
