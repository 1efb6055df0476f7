/*
 * Wraps the Item_GiveGift_ChoseQuestion component of the GiveGift package and exposes its showText
 * field. The awake system forwards ComponentFactory's awake event to Awake, which stores the
 * GObject, registers this wrapper against it in GObjectHelper and looks up the child. GetFromPool
 * depends on that registration to return an existing wrapper instead of making a second one.
 * Dispose reverses the registration.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GiveGift_ChoseQuestionAwakeSystem : AwakeSystem<FUIItem_GiveGift_ChoseQuestion,FairyGUI.GObject>
	{
		public override void Awake(FUIItem_GiveGift_ChoseQuestion self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIItem_GiveGift_ChoseQuestion : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Item_GiveGift_ChoseQuestion";
		public FairyGUI.GComponent self;
		public FairyGUI.GTextField showText;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIItem_GiveGift_ChoseQuestion CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GiveGift_ChoseQuestion, FairyGUI.GObject>(CreateGObject(), false);
		}
		/// <summary>
		/// The task completes only when FairyGUI invokes the callback with the loaded object, and
		/// ComponentFactory.Create then runs Awake on it.
		/// </summary>
		public static ETTask<FUIItem_GiveGift_ChoseQuestion> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIItem_GiveGift_ChoseQuestion>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIItem_GiveGift_ChoseQuestion, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIItem_GiveGift_ChoseQuestion Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_GiveGift_ChoseQuestion,FairyGUI.GObject>(go, false);
		}
		public static FUIItem_GiveGift_ChoseQuestion GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIItem_GiveGift_ChoseQuestion>(go);
			
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// With a null object Awake stops here, so GObject, the registration and the child
			// field all stay unset.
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
				this.showText = (FairyGUI.GTextField)com.GetChild("showText");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			// The IsDisposed check above turns repeated calls into no-ops. base.Dispose runs
			// before self is cleared, so Remove still receives the original object.
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.showText = null;
		}
	}
}
