namespace ETHotfix
{
	/// <summary>
	/// C2G_Largess_Record.Type: 1 the gifts received (GiveGiftHelper keeps them), 2 the gifts sent.
	/// </summary>
	public enum ERecordGetType
	{
		Get = 1,
		Give = 2,
	}
}
