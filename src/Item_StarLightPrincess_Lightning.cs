/*
 * Binds the Lightning item component of the StarLightPrincess package to an ET component that
 * exposes its child named spine as a GLoader3D. The awake system forwards creation with a GObject
 * to Awake. So every factory here ends up calling Awake with that object, whether it creates the
 * package object synchronously or asynchronously or wraps an existing one. Awake pairs the object
 * and the wrapper in GObjectHelper; GetFromPool reads that pairing and Dispose removes it.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIItem_StarLightPrincess_LightningAwakeSystem : AwakeSystem<FUIItem_StarLightPrincess_Lightning,GObject>
	{
		public override void Awake(FUIItem_StarLightPrincess_Lightning self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIItem_StarLightPrincess_Lightning : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Item_StarLightPrincess_Lightning";
		
		public GComponent self;
		
		public GLoader3D spine;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_StarLightPrincess_Lightning CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_StarLightPrincess_Lightning, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIItem_StarLightPrincess_Lightning> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_StarLightPrincess_Lightning> tcs = new ETTaskCompletionSource<FUIItem_StarLightPrincess_Lightning>();
			// The task completes only when FairyGUI invokes this callback with the created object,
			// so awaiting it waits for the asynchronous load.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_StarLightPrincess_Lightning, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIItem_StarLightPrincess_Lightning Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_StarLightPrincess_Lightning, GObject>(go);
		}
		
		public static FUIItem_StarLightPrincess_Lightning GetFromPool(GObject go)
		{
			FUIItem_StarLightPrincess_Lightning fui= GObjectHelper.Get<FUIItem_StarLightPrincess_Lightning>(go);
			if(fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}
	
		public void Awake(GObject go)
		{	
			if(go == null)
			{
				return;
			}
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = Id.ToString();
			}

			// The cast requires the object to be a GComponent; any other GObject throws here.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.spine = (GLoader3D)com.GetChild("spine");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.spine = null;
		}
	}
}
