namespace ETHotfix
{
	/// <summary>M_SlotsInfo (M_SlotsInfo.cs) writes and reads itself: it is a protobuf message.</summary>
	public partial class M_SlotsInfo : Google.Protobuf.IMessage
	{
	}
}
