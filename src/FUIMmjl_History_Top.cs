/*
 * Wraps the Mmjl_History_Top component of the mmjl@MmjlGame package as an ET entity that holds its
 * historyItems_group and historyView_group groups. Creation goes through ComponentFactory.Create,
 * and then Awake binds the GObject, registers the pair in GObjectHelper and looks up the groups by
 * name. GetFromPool reuses that registration, and Dispose removes it and clears the references.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	public sealed class FUIMmjl_History_Top: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "Mmjl_History_Top";
		public GComponent self;
		public GGroup historyItems_group;
		public GGroup historyView_group;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIMmjl_History_Top CreateInstance() { return ComponentFactory.Create<FUIMmjl_History_Top, GObject>(CreateGObject()); }
		public static ETTask<FUIMmjl_History_Top> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIMmjl_History_Top> tcs = new ETTaskCompletionSource<FUIMmjl_History_Top>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMmjl_History_Top, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIMmjl_History_Top Create(GObject go) { return ComponentFactory.Create<FUIMmjl_History_Top, GObject>(go); }
		public static FUIMmjl_History_Top GetFromPool(GObject go)
		{
			FUIMmjl_History_Top retObj = GObjectHelper.Get<FUIMmjl_History_Top>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			// An empty or whitespace Name is replaced by the entity Id as text, so every bound
			// wrapper has a name.
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				historyItems_group = (GGroup)com.GetChild("historyItems_group");
				historyView_group = (GGroup)com.GetChild("historyView_group");
			}
		}
		public override void Dispose()
		{
			// Repeated calls return at once, and base disposal runs before the GObjectHelper entry
			// is removed.
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			historyItems_group = null;
			historyView_group = null;
		}
	}
}
