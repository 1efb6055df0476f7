/*
 * Wraps the Btn_BigIcon component of the Common package in an FUI entity that keeps its playerIcon
 * loader. CreateInstance and CreateInstanceAsync first build a new FairyGUI object, while Create
 * and GetFromPool wrap one that already exists. Every route ends in Awake, which links the GObject
 * and the wrapper through GObjectHelper until Dispose removes the link.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIBtn_BigIconAwakeSystem : AwakeSystem<FUIBtn_BigIcon, GObject> 
	{
		public override void Awake(FUIBtn_BigIcon self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_BigIcon: FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "Btn_BigIcon";
		
		public GComponent self;
		public GLoader playerIcon;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_BigIcon CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_BigIcon, GObject>(CreateGObject());
		}

		/// <summary>
		/// The returned task completes only when FairyGUI invokes the creation callback. Its result
		/// is the wrapper built around the GObject that the callback delivers.
		/// </summary>
		public static ETModel.ETTask<FUIBtn_BigIcon> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_BigIcon> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_BigIcon>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_BigIcon, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUIBtn_BigIcon Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_BigIcon, GObject>(go);
		}

		public static FUIBtn_BigIcon GetFromPool(GObject go)
		{
			FUIBtn_BigIcon component = GObjectHelper.Get<FUIBtn_BigIcon>(go);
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
			// A non-blank Name is kept. A null or whitespace-only Name is replaced by the entity
			// Id, so Id 42 gives the name 42.
			Name = string.IsNullOrWhiteSpace(Name) ? Id.ToString() : Name;
            
			self = (GComponent) go;

			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				playerIcon = (GLoader)goc.GetChild("playerIcon");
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
			playerIcon = null;
		}
	}
}
