/*
 * Wraps the Item_GiveGift_Answer component of the GiveGift package. The static factories build the
 * FairyGUI object or reuse one and hand it to ComponentFactory. Awake binds that object, registers
 * this wrapper in GObjectHelper and caches the state controller and two text children, showText
 * and setText. Dispose undoes the registration and drops the cached references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIItem_GiveGift_Answer : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Item_GiveGift_Answer";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GTextField showText;
		public FairyGUI.GTextInput setText;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIItem_GiveGift_Answer CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GiveGift_Answer, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIItem_GiveGift_Answer> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIItem_GiveGift_Answer>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIItem_GiveGift_Answer, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIItem_GiveGift_Answer Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_GiveGift_Answer,FairyGUI.GObject>(go, false);
		}
		/// <summary>
		/// Returns the wrapper already registered for go, or creates one if none is found; either
		/// way the result is flagged as coming from the pool.
		/// </summary>
		public static FUIItem_GiveGift_Answer GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIItem_GiveGift_Answer>(go);
			
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// A blank or whitespace-only name is replaced by the entity Id as text, so after a
			// non-null Awake the wrapper always has a name.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The cast throws InvalidCastException if go is not a GComponent. The registration
			// below is what lets GetFromPool find this wrapper again from go.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.state = com.GetController("state");
				this.showText = (FairyGUI.GTextField)com.GetChild("showText");
				this.setText = (FairyGUI.GTextInput)com.GetChild("setText");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.state = null;
			this.showText = null;
			this.setText = null;
		}
	}
}
