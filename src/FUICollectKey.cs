/*
 * Wraps the CollectKey component of the CollectKey package and keeps the AwardList list, the Time,
 * remain and Num text fields and the Btn_Help button. Awake links the GObject to the entity and
 * then resolves each child by name. Dispose unlinks the GObject and sets every cached field to
 * null, so callers must not use these fields after disposal.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUICollectKeyAwakeSystem : AwakeSystem<FUICollectKey, GObject> 
	{
		public override void Awake(FUICollectKey self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICollectKey: FUI
	{
		public const string UIPackageName = "CollectKey";
		public const string UIResName = "##CollectKey";
		
		public GComponent self;
		public GList AwardList;
		public GTextField Time;
		public GTextField remain;
		public GTextField Num;
		public GButton Btn_Help;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICollectKey CreateInstance()
		{
			return ComponentFactory.Create<FUICollectKey, GObject>(CreateGObject());
		}

		/// <summary>
		/// Builds through FairyGUI's asynchronous callback. The wrapper exists only after that
		/// callback runs, so await the task before touching its fields.
		/// </summary>
		public static ETModel.ETTask<FUICollectKey> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUICollectKey> tcs = new ETModel.ETTaskCompletionSource<FUICollectKey>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUICollectKey, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUICollectKey Create(GObject go)
		{
			return ComponentFactory.Create<FUICollectKey, GObject>(go);
		}

		public static FUICollectKey GetFromPool(GObject go)
		{
			FUICollectKey component = GObjectHelper.Get<FUICollectKey>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			Name = string.IsNullOrWhiteSpace(Name) ? Id.ToString() : Name;
            
			self = (GComponent) go;

			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// Each child is looked up by name and cast to its expected type. A missing child
				// leaves the field null, while a child of another type makes the cast throw.
				AwardList = (GList)goc.GetChild("AwardList");
				Time = (GTextField)goc.GetChild("Time");
				remain = (GTextField)goc.GetChild("remain");
				Num = (GTextField)goc.GetChild("Num");
				Btn_Help = (GButton)goc.GetChild("Btn_Help");
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			self = null;
			AwardList = null;
			Time = null;
			remain = null;
			Num = null;
			Btn_Help = null;
		}
	}
}
