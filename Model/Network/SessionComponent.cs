namespace ETModel
{
	/// <summary>Holds the model side's session to the gate.</summary>
	public class SessionComponent : Component
	{
		public Session Session { get; set; }
	}
}
