/*
 * Wraps the lightning pool component of the StarLightPrincess package and exposes its controller
 * named state, the only handle this wrapper binds. Every factory path creates the wrapper through
 * ComponentFactory, and the awake system then forwards the FairyGUI object to Awake. Awake binds
 * the object, registers the pair in GObjectHelper and fetches the controller. Dispose removes that
 * pairing and drops the controller reference.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIStarLightPrincessLightningPoolAwakeSystem : AwakeSystem<FUIStarLightPrincessLightningPool,GObject>
	{
		public override void Awake(FUIStarLightPrincessLightningPool self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIStarLightPrincessLightningPool : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincessLightningPool";
		
		public GComponent self;
		
		/// <summary>
		/// Controller looked up by name in Awake; changing its selected page changes which state
		/// the component shows. It is null when Awake got a null object.
		/// </summary>
		public Controller state;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIStarLightPrincessLightningPool CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincessLightningPool, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincessLightningPool> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincessLightningPool> tcs = new ETTaskCompletionSource<FUIStarLightPrincessLightningPool>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincessLightningPool, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIStarLightPrincessLightningPool Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincessLightningPool, GObject>(go);
		}
		
		/// <summary>
		/// Marks the returned wrapper isFromFGUIPool whether it was found in GObjectHelper or newly
		/// created.
		/// </summary>
		public static FUIStarLightPrincessLightningPool GetFromPool(GObject go)
		{
			FUIStarLightPrincessLightningPool fui= GObjectHelper.Get<FUIStarLightPrincessLightningPool>(go);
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

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.state = com.GetController("state");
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
			this.state = null;
		}
	}
}
