/*
 * A protobuf request that carries a settable long ActorId on top of IRequest.
 */
namespace ETHotfix
{
	public interface IActorRequest : Google.Protobuf.IMessage,IRequest
	{
		long ActorId { get; set; }
	}
}
