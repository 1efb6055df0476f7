/*
 * Base for reconnection states; all of them share one static ReconnectionComponent reference,
 * looked up from the scene on first use.
 */
namespace ETHotfix
{
	public abstract class ReconnectionBase
	{
		private static ReconnectionComponent reconnectionComponent;

		public abstract void EnterState();
		protected ReconnectionComponent ReconnectionComponent
		{
			get
			{
				if (reconnectionComponent == null)
				{
					reconnectionComponent = Game.Scene.GetComponent<ReconnectionComponent>();
				}
				return reconnectionComponent;
			}
		}
	}
}
