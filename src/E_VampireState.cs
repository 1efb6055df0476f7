namespace ETHotfix
{
	/// <summary>
	/// The vampire fish's spine animations: a name is the animation's name.
	/// </summary>
	public enum E_VampireState
	{
		L1_SWIM,
		L2_SWIM,
		L3_SWIM,
		tx,
	}
}
