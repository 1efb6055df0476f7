/*
 * Wraps one item component of the CollectKey package: its State controller, a nested
 * FUIItem_CollectKey_Award wrapper for the Award child, the Condition text and the Btn_Get button.
 * Awake links the GObject to this entity and builds the nested award wrapper. Dispose disposes the
 * nested wrapper before clearing the remaining references.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIItem_CollectKeyAwakeSystem : AwakeSystem<FUIItem_CollectKey, GObject> 
	{
		public override void Awake(FUIItem_CollectKey self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_CollectKey: FUI
	{
		public const string UIPackageName = "CollectKey";
		public const string UIResName = "##Item_CollectKey";
		
		public GComponent self;
		public Controller State;
		public FUIItem_CollectKey_Award Award;
		public GTextField Condition;
		public GButton Btn_Get;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_CollectKey CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_CollectKey, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIItem_CollectKey> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_CollectKey> tcs = new ETModel.ETTaskCompletionSource<FUIItem_CollectKey>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIItem_CollectKey, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUIItem_CollectKey Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_CollectKey, GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already linked to go when there is one. A reused GObject therefore
		/// gets neither a second wrapper nor a second nested Award.
		/// </summary>
		public static FUIItem_CollectKey GetFromPool(GObject go)
		{
			FUIItem_CollectKey component = GObjectHelper.Get<FUIItem_CollectKey>(go);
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
				// GetController returns null when the component has no controller of that name,
				// which leaves State null.
				State = goc.GetController("State");
				Award = FUIItem_CollectKey_Award.Create(goc.GetChild("Award"));
				Condition = (GTextField)goc.GetChild("Condition");
				Btn_Get = (GButton)goc.GetChild("Btn_Get");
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
			State = null;
			// Award is disposed, not just set to null, because Awake created it as a separate
			// entity through FUIItem_CollectKey_Award.Create.
			Award.Dispose();
            Award = null;
			Condition = null;
			Btn_Get = null;
		}
	}
}
