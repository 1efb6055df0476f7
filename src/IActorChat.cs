namespace ETHotfix
{
	/// <summary>A request to the chat actor.</summary>
	public interface IActorChatRequest : IActorRequest
	{
	}

	/// <summary>A response to an IActorChatRequest.</summary>
	public interface IActorChatResponse : IActorResponse
	{
	}
}
