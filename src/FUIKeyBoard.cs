/*
 * Wraps the KeyBoard component of the GiveGift package, caching a group named count and two
 * buttons, Btn_Delete and Btn_Sure. The awake system passes ComponentFactory's awake event to
 * Awake. Awake binds GObject, names the entity after its Id when it has no name, registers the
 * wrapper in GObjectHelper and fetches the children. GetFromPool looks up that registration to
 * reuse the wrapper for an object it has already seen.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIKeyBoardAwakeSystem : AwakeSystem<FUIKeyBoard,FairyGUI.GObject>
	{
		public override void Awake(FUIKeyBoard self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIKeyBoard : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "KeyBoard";
		public FairyGUI.GComponent self;
		public FairyGUI.GGroup count;
		public FairyGUI.GButton Btn_Delete;
		public FairyGUI.GButton Btn_Sure;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIKeyBoard CreateInstance()
		{
			return ComponentFactory.Create<FUIKeyBoard, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIKeyBoard> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIKeyBoard>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIKeyBoard, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIKeyBoard Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIKeyBoard,FairyGUI.GObject>(go, false);
		}
		public static FUIKeyBoard GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIKeyBoard>(go);
			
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
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Each child is fetched by name and cast to its expected type; a mismatch, such as
				// count not being a GGroup, throws InvalidCastException.
				this.count = (FairyGUI.GGroup)com.GetChild("count");
				this.Btn_Delete = (FairyGUI.GButton)com.GetChild("Btn_Delete");
				this.Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
			}
		}
		
		/// <summary>
		/// A second call returns at the IsDisposed check. Otherwise the wrapper is unregistered and
		/// its cached children are dropped.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.count = null;
			this.Btn_Delete = null;
			this.Btn_Sure = null;
		}
	}
}
