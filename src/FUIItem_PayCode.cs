/*
 * Wraps the Item_PayCode resource of the GiveGift package, whose root is a GLabel, and caches its
 * content text field. The factories create the FairyGUI object or reuse one, and
 * ComponentFactory's awake event reaches Awake through the awake system. Awake registers the
 * wrapper in GObjectHelper so GetFromPool can find it later, and Dispose removes that entry.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_PayCodeAwakeSystem : AwakeSystem<FUIItem_PayCode,FairyGUI.GObject>
	{
		public override void Awake(FUIItem_PayCode self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIItem_PayCode : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Item_PayCode";
		public FairyGUI.GLabel self;
		public FairyGUI.GTextField content;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		/// <summary>
		/// Builds the object synchronously from the package and passes it to ComponentFactory as
		/// the awake argument.
		/// </summary>
		public static FUIItem_PayCode CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_PayCode, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIItem_PayCode> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIItem_PayCode>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIItem_PayCode, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIItem_PayCode Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_PayCode,FairyGUI.GObject>(go, false);
		}
		public static FUIItem_PayCode GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIItem_PayCode>(go);
			
			if (fui == null)
			{
				fui = Create(go);
			}
			// The flag is set even when Create has just made a fresh wrapper.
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
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// Unlike its sibling wrappers, this one casts the root to GLabel, so a GComponent that
			// is not a GLabel throws InvalidCastException.
			this.self = (FairyGUI.GLabel)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.content = (FairyGUI.GTextField)com.GetChild("content");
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
			this.content = null;
		}
	}
}
