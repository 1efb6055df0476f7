/*
 * Wraps the Record_Center component of the GiveGift package, holding the RecordList list and a
 * nested FUIWinodwFill wrapper named No_Record. Awake, invoked by the awake system, registers this
 * wrapper against its GObject in GObjectHelper and resolves both children. GetFromPool uses that
 * registration to return the existing wrapper for an object and creates one only when none is
 * found. Dispose unregisters the wrapper and disposes No_Record.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIRecord_CenterAwakeSystem : AwakeSystem<FUIRecord_Center,FairyGUI.GObject>
	{
		public override void Awake(FUIRecord_Center self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIRecord_Center : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Record_Center";
		public FairyGUI.GComponent self;
		public FairyGUI.GList RecordList;
		public FUIWinodwFill No_Record;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIRecord_Center CreateInstance()
		{
			return ComponentFactory.Create<FUIRecord_Center, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIRecord_Center> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIRecord_Center>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIRecord_Center, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIRecord_Center Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRecord_Center,FairyGUI.GObject>(go, false);
		}
		/// <summary>
		/// A found wrapper and a freshly created one are both flagged with isFromFGUIPool before
		/// being returned.
		/// </summary>
		public static FUIRecord_Center GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIRecord_Center>(go);
			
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
				this.RecordList = (FairyGUI.GList)com.GetChild("RecordList");
				// No_Record is wrapped through FUIWinodwFill.Create, which makes it an FUI owned
				// by this wrapper rather than a plain child reference.
				this.No_Record = FUIWinodwFill.Create(com.GetChild("No_Record"));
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
			// RecordList is only dereferenced, while No_Record is disposed because this wrapper
			// created it.
			this.RecordList = null;
			this.No_Record.Dispose();
			this.No_Record = null;
		}
	}
}
