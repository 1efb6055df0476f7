namespace ETModel
{
	/// <summary>
	/// The model side's start screen; the hotfix side removes it once its own init load screen is
	/// done. Nothing on the model side shows anything in it.
	/// </summary>
	public class FUIInitComponent : Component
	{
	}
}
