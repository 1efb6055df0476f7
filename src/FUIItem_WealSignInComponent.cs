/*
 * Pooled component for one day in the seven-day sign-in list. It shows the day's state by
 * switching the item's state controller page.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// 签到详情的子Item组件
	/// </summary>
	[ObjectSystem]
	public class FUIItem_WealSignInComponentAwakeSystem : AwakeSystem<FUIItem_WealSignInComponent>
	{
		/// <summary>
		/// Forwards the framework's awake to FUIItem_WealSignInComponent.Awake.
		/// </summary>
		public override void Awake(FUIItem_WealSignInComponent self)
		{
			self.Awake();
		}
	}
	public class FUIItem_WealSignInComponent : ItemPoolComponent<FUIItem_WealSignInComponent>
	{
		private FUIItem_SevenDay fuiItem_Sevenday;

		public void Awake()
		{
			fuiItem_Sevenday = this.GetParent<FUIItem_SevenDay>();
		}

		public static FUIItem_WealSignInComponent GetFromPool(GObject gObject, Component parent)
		{
			FUIItem_SevenDay fuiItem_Sevenday = FUIItem_SevenDay.GetFromPool(gObject);
			fuiItem_Sevenday.Parent = parent;
			return GetFromPool(fuiItem_Sevenday);
		}

		public void SetData(E_SevenSignInState state , string content)
		{
			// The page index is the numeric value of E_SevenSignInState, so the enum order has to
			// match the controller's page order.
			fuiItem_Sevenday.state.selectedIndex = (int)state;
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			// The underlying view is disposed together with this component.
			fuiItem_Sevenday.Dispose();
			fuiItem_Sevenday = null;
		}
	}
}
