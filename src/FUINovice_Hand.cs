/*
 * Wraps the "Novice_Hand" item of the "slots@Slots" FairyGUI package in an FUI component. The
 * wrapper can build its GObject synchronously, build it through a callback, or wrap an object that
 * already exists. Awake binds the GObject, registers the wrapper with GObjectHelper so GetFromPool
 * can find it again, and fetches the t2 transition. Dispose removes the registration and clears
 * the references.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public sealed class FUINovice_Hand : FUI
	{		
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Novice_Hand";

		
		
		public FairyGUI.GComponent self;
		public FairyGUI.Transition t2;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUINovice_Hand CreateInstance()
		{
			return ComponentFactory.Create<FUINovice_Hand, FairyGUI.GObject>(FUINovice_Hand.CreateGObject());
		}
		
		/// <summary>
		/// Turns FairyGUI's callback into an awaitable task. The component is built inside the
		/// callback, and the await resumes once SetResult delivers it.
		/// </summary>
		public static async ETTask<FUINovice_Hand> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUINovice_Hand> tcs = new ETTaskCompletionSource<FUINovice_Hand>();
			FUINovice_Hand.CreateGObjectAsync((go) =>
 			{
				tcs.SetResult(ComponentFactory.Create<FUINovice_Hand, FairyGUI.GObject>(go));
 			});
			return await tcs.Task;
		}

		public static FUINovice_Hand Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUINovice_Hand, FairyGUI.GObject>(go);
		}
		
		public static FUINovice_Hand GetFromPool(FairyGUI.GObject go)
		{
			// An object that Awake registered earlier gives back that same wrapper; otherwise
			// Create builds a new one.
			FUINovice_Hand component = GObjectHelper.Get<FUINovice_Hand>(go);
			if (component == null)
			{
				component = Create(go);
			}
 
			component.isFromFGUIPool = true;
			return component;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				// A blank name falls back to the entity Id, so an Id of 1001 gives the name
				// "1001".
				Name = this.Id.ToString();
			}

			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				this.t2 = com.GetTransition("t2");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.t2 = null;
		}
	}
}
