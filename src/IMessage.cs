namespace ETHotfix
{
	/// <summary>Marks a message class of the hotfix side.</summary>
	public interface IMessage
	{
	}
}
