namespace ETHotfix
{
	/// <summary>Named in `using static` by files that read message opcodes.</summary>
	public static class MessageOpcode
	{
	}
}

namespace GameMessage
{
}
