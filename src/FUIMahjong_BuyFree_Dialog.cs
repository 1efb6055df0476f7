/*
 * Wraps a confirmation dialog component with two buttons, Btn_Sure and Btn_Cancel, and a Gold text
 * field, all found by child name when Awake runs. The wrapper only holds references and sets no
 * click handlers or text, so any such handling happens outside this class. Awake registers the
 * wrapper with GObjectHelper, which lets GetFromPool return the same wrapper for the same GObject.
 * Dispose removes that registration.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjong_BuyFree_DialogAwakeSystem : AwakeSystem<FUIMahjong_BuyFree_Dialog, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjong_BuyFree_Dialog self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }


	public sealed class FUIMahjong_BuyFree_Dialog : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_BuyFree_Dialog";
		public FairyGUI.GComponent self;
		/// <summary>
		/// These are plain GButton references, not wrappers, so Dispose only nulls them.
		/// </summary>
		public FairyGUI.GButton Btn_Sure;
		public FairyGUI.GButton Btn_Cancel;
		public FairyGUI.GTextField Gold;
		static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
		}
		public static FUIMahjong_BuyFree_Dialog CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_BuyFree_Dialog,FairyGUI.GObject>(CreateGObject());
		}
        public static ETModel.ETTask<FUIMahjong_BuyFree_Dialog> CreateInstanceAsync(Entity domain)
        {
			ETModel.ETTaskCompletionSource<FUIMahjong_BuyFree_Dialog> tcs = new ETModel.ETTaskCompletionSource<FUIMahjong_BuyFree_Dialog>();
			// The lambda wraps the created GObject the same way CreateInstance does, but only once
			// FairyGUI delivers the object.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_BuyFree_Dialog, FairyGUI.GObject>(go));
			});

			return tcs.Task;
        }

		public static FUIMahjong_BuyFree_Dialog Create(FairyGUI.GObject go)
        {
			return ComponentFactory.Create<FUIMahjong_BuyFree_Dialog, FairyGUI.GObject>(go);
		}

		public static FUIMahjong_BuyFree_Dialog GetFromPool(FairyGUI.GObject go)
        {
			var ui = GObjectHelper.Get<FUIMahjong_BuyFree_Dialog>(go);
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
				// With a null GObject, nothing is bound or registered and all child fields stay
				// null.
				return;
            }
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
				this.Name = this.Id.ToString();
            }
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var goCom = go.asCom;
			if (goCom != null)
			{
				this.Btn_Sure = (FairyGUI.GButton)goCom.GetChild("Btn_Sure");
				this.Btn_Cancel = (FairyGUI.GButton)goCom.GetChild("Btn_Cancel");
				this.Gold = (FairyGUI.GTextField)goCom.GetChild("Gold");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			// Only references are cleared here; this method itself disposes none of the child
			// objects.
			this.Btn_Sure = null;
			this.Btn_Cancel = null;
			this.Gold = null;
		}
	}
}
