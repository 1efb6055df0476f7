namespace ETHotfix
{
	/// <summary>A message to the map (game table) actor.</summary>
	public interface IActorMapMessage : IActorMessage
	{
	}

	/// <summary>A request to the map (game table) actor.</summary>
	public interface IActorMapRequest : IActorRequest
	{
	}

	/// <summary>A response to an IActorMapRequest.</summary>
	public interface IActorMapResponse : IActorResponse
	{
	}
}
