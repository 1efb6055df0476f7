using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWaitingComponentAwakeSystem : AwakeSystem<FUIWaitingComponent>
	{
		public override void Awake(FUIWaitingComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The singleton is set in Awake. SortingOrder 30 draws it above lower-ordered windows, and it
	/// is not modal.
	/// </summary>
	public class FUIWaitingComponent : WindowComponent
	{
		private FUIWaiting fuiWaiting;

		public static FUIWaitingComponent Instance { get; private set; }

		public void Awake()
		{
			CreateView();
			Instance = this;
			SortingOrder = 30;
		}

		private void CreateView()
		{
			var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiWaiting = FUIWaiting.CreateInstance();
			fuiWaiting.Name = "Waiting";
			fuiWaiting.MakeFullScreenAndCenter();
			Window = fuiWaiting.AddComponent<FUIWindowComponent>();
			IsModel = false;
			fuiComponent.Add(fuiWaiting);
		}

		/// <summary>
		/// State page 1 is chosen here and page 0 in Show; both then share the base show.
		/// </summary>
		public void ShowView()
		{
			fuiWaiting.state.selectedIndex = 1;
			base.Show();
		}

		public override void Show()
		{
			fuiWaiting.state.selectedIndex = 0;
			base.Show();
		}

		public override void Hide()
		{
			// Puts the loading spinner's rotation back to 0 and turns all three dots on before
			// hiding, but only when the loading element exists.
			if (fuiWaiting.loading != null)
			{
				fuiWaiting.loading.rotation = 0f;
				fuiWaiting.dian_1.visible = true;
				fuiWaiting.dian_2.visible = true;
				fuiWaiting.dian_3.visible = true;
			}
			base.Hide();
		}
	}
}
