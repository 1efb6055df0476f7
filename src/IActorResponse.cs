namespace ETHotfix
{
	/// <summary>A response to an IActorRequest.</summary>
	public interface IActorResponse : IResponse
	{
	}
}
