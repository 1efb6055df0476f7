/*
 * A protobuf message that carries a settable long ActorId alongside the project's IMessage.
 */
namespace ETHotfix
{
	public interface IActorMessage : Google.Protobuf.IMessage,IMessage
	{
		long ActorId { get; set; }
	}
}
