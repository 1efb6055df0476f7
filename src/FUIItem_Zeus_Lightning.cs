/*
 * Wraps the Slots_Zeus component "Item_Zeus_Lightning" and keeps its loader child in the lowercase
 * field spine. ComponentFactory builds the entity, and the awake system passes the GObject to
 * Awake for binding and registration with GObjectHelper. GetFromPool returns the registered
 * wrapper when one exists. Dispose runs once, unregisters the wrapper and clears its fields.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Zeus_LightningAwakeSystem : AwakeSystem<FUIItem_Zeus_Lightning, GObject>
	{
		public override void Awake(FUIItem_Zeus_Lightning self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIItem_Zeus_Lightning : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Item_Zeus_Lightning";
		public GComponent self;
		/// <summary>
		/// Named in lowercase, unlike the Spine fields of the card wrappers, to match the child
		/// lookup below.
		/// </summary>
		public GLoader3D spine;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_Zeus_Lightning CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Zeus_Lightning, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIItem_Zeus_Lightning> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIItem_Zeus_Lightning>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Zeus_Lightning, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Zeus_Lightning Create(GObject go)
		{
            return ComponentFactory.Create<FUIItem_Zeus_Lightning, GObject>(go);
		}
		
		public static FUIItem_Zeus_Lightning GetFromPool(GObject go)
		{
			// Returns the wrapper already bound to this GObject when GObjectHelper knows one, else
			// creates it.
			FUIItem_Zeus_Lightning ui = GObjectHelper.Get<FUIItem_Zeus_Lightning>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				// Nothing is bound or registered for a null GObject.
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// The child is looked up by the exact name "spine"; if none is found the field
				// stays null.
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

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.spine = null;
		}
	}
}
