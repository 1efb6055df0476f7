/*
 * Wraps an award component of the CollectKey package and keeps its Gold text field;
 * FUIItem_CollectKey creates one of these for its Award child. The CreateInstance routes build a
 * new FairyGUI object first, while Create and GetFromPool wrap one that already exists. Every
 * route passes through Awake.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIItem_CollectKey_AwardAwakeSystem : AwakeSystem<FUIItem_CollectKey_Award, GObject> 
	{
		public override void Awake(FUIItem_CollectKey_Award self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_CollectKey_Award: FUI
	{
		public const string UIPackageName = "CollectKey";
		public const string UIResName = "##Item_CollectKey_Award";
		
		public GComponent self;
		public GTextField Gold;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_CollectKey_Award CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_CollectKey_Award, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIItem_CollectKey_Award> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_CollectKey_Award> tcs = new ETModel.ETTaskCompletionSource<FUIItem_CollectKey_Award>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIItem_CollectKey_Award, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUIItem_CollectKey_Award Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_CollectKey_Award, GObject>(go);
		}

		/// <summary>
		/// The isFromFGUIPool flag is set even on a newly created wrapper, so it records how the
		/// wrapper was requested, not whether it was reused.
		/// </summary>
		public static FUIItem_CollectKey_Award GetFromPool(GObject go)
		{
			FUIItem_CollectKey_Award component = GObjectHelper.Get<FUIItem_CollectKey_Award>(go);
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

			// Registration happens before the children are read, so the link exists even if a
			// later cast throws.
			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// A missing Gold child leaves Gold null.
				Gold = (GTextField)goc.GetChild("Gold");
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
			Gold = null;
		}
	}
}
