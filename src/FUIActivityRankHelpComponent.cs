/*
 * Builds the ranking help window when it awakes. The view is created, named, made full screen,
 * given a FUIWindowComponent and registered with FUIComponent, and its animation is turned on.
 * Show and Dispose defer to Window_Help. SetBaseWindow hands the view's BaseWindow to the base
 * class. The help button of the rank tab opens this window through Show.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
		/// <summary>
		/// 排行榜活动帮助窗口
		/// </summary>
		[ObjectSystem]
		public class FUIActivityRankHelpComponentAwakeSystem: AwakeSystem<FUIActivityRankHelpComponent>
		{
			public override void Awake(FUIActivityRankHelpComponent self)
			{
				self.Awake();
			}
		}
		/// <summary>
		/// 排行榜活动帮助窗口
		/// </summary>
		public class FUIActivityRankHelpComponent: Window_Help
		{
			private FUIActivityRankHelp main;

			public void Awake()
			{
				CreateView();
			}

			private void CreateView()
			{
				FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
				main = FUIActivityRankHelp.CreateInstance();
				main.Name = "ActivityRankHelp";
				main.MakeFullScreenAndCenter();
				Window = main.AddComponent<FUIWindowComponent>();
				IsAnim = true;
				
				fuiComponent.Add(main);
			}

			public override void Show()
			{
				base.Show();
			}

            public override void SetBaseWindow()
            {
                SetBaseWindow(main.BaseWindow);
            }

            public override void Dispose()
			{
				if (IsDisposed)
					return;
				base.Dispose();
			}
		}
}
