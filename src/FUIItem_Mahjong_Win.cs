/*
 * Binds a FairyGUI component to a typed wrapper that holds its c1 controller and t0 transition.
 * The AwakeSystem forwards the GObject passed to ComponentFactory.Create into the wrapper's Awake.
 * Awake records the GObject, registers the pair with GObjectHelper and looks up both members by
 * name. GetFromPool reuses a registered wrapper before creating a new one, and Dispose removes the
 * registration before clearing the references.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIItem_Mahjong_WinAwakeSystem : AwakeSystem<FUIItem_Mahjong_Win, FairyGUI.GObject>
    {
      public override void Awake(FUIItem_Mahjong_Win self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIItem_Mahjong_Win : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Item_Mahjong_Win";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller c1;
		public FairyGUI.Transition t0;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIItem_Mahjong_Win CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Mahjong_Win,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIItem_Mahjong_Win> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIItem_Mahjong_Win> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Mahjong_Win>();
			// The task finishes only when FairyGUI runs this callback with the created object, so
			// awaiting callers wait for the asynchronous creation.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Mahjong_Win, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIItem_Mahjong_Win Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIItem_Mahjong_Win, FairyGUI.GObject>(go);
		}

		public static FUIItem_Mahjong_Win GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIItem_Mahjong_Win>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
        }

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
            {
				return;
            }
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
				this.Name = this.Id.ToString();
            }
			// This is an explicit cast, so a GObject that is not a GComponent throws
			// InvalidCastException here, before the GObjectHelper registration.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var goCom = go.asCom;
			if (goCom != null)
			{
				this.c1 = goCom.GetController("c1");
				this.t0 = goCom.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			// Remove needs self before the next line clears it, since self is the key Awake passed
			// to Add.
			GObjectHelper.Remove(self);
			this.self = null;
			this.c1 = null;
			this.t0 = null;
		}
	}
}
