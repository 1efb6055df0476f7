namespace ETHotfix
{
	/// <summary>
	/// The vampire bat effect's play state (InGameVampireComponent, Item_VampireComponent).
	/// </summary>
	public enum E_Vampire_State
	{
		None,
		Start,
		End,
	}
}
