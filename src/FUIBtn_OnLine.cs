/*
 * Wraps the LobbyTop package's Btn_OnLine button in an ET component, binding its State controller,
 * its GLoader3D spine and its time text. The factories build or receive the GObject and hand it to
 * ComponentFactory. Awake binds the children and registers the component in GObjectHelper, and
 * Dispose unregisters it and clears every reference.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUIBtn_OnLine: FUI
	{
		public const string UIPackageName = "LobbyTop";
		public const string UIResName = "Btn_OnLine";

		public GButton self;
		public Controller State;
		public GLoader3D spine;
		public GTextField time;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_OnLine CreateInstance()
		{

			return ComponentFactory.Create<FUIBtn_OnLine, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUIBtn_OnLine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_OnLine> tcs = new ETTaskCompletionSource<FUIBtn_OnLine>();
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_OnLine, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUIBtn_OnLine Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_OnLine, GObject>(go, false);
		}
		
		public static FUIBtn_OnLine GetFromPool(GObject go)
		{
			// Looks up the component GObjectHelper holds for go; a new one is created only when
			// none is registered.
			var c = GObjectHelper.Get<FUIBtn_OnLine>(go);
			if (c == null)
			{
				c = FUIBtn_OnLine.Create(go);
			}
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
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
			
			this.self = (GButton)go;
			// GetFromPool's lookup finds the component through this registration.
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			// When go is not a component, the three child references stay null.
			if (com != null)
			{
				this.State = com.GetController("State");
				this.spine = (GLoader3D)com.GetChild("spine");
				this.time = (GTextField)com.GetChild("time");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			// Base disposal runs before unregistering, while self still points at the button.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
			this.spine = null;
			this.time = null;
		}
	}
}
