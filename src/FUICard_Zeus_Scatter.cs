/*
 * Wraps the FairyGUI component "Card_Zeus_Scatter" from the Slots_Zeus package as an ET entity
 * with a typed handle to its Spine loader. Creation goes through ComponentFactory, directly or
 * after FairyGUI builds the object asynchronously. The awake system that calls Awake sits in the
 * FUICard_Zeus_Normal source. GObjectHelper holds the GObject-to-wrapper link between Awake and
 * Dispose.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUICard_Zeus_Scatter : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Card_Zeus_Scatter";
		public GComponent self;
		public GLoader3D Spine;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICard_Zeus_Scatter CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Zeus_Scatter, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Zeus_Scatter> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Zeus_Scatter>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUICard_Zeus_Scatter, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUICard_Zeus_Scatter Create(GObject go)
		{
            return ComponentFactory.Create<FUICard_Zeus_Scatter, GObject>(go);
		}
		
		public static FUICard_Zeus_Scatter GetFromPool(GObject go)
		{
			// Looks up an existing wrapper for this GObject before creating a new one.
			FUICard_Zeus_Scatter ui = GObjectHelper.Get<FUICard_Zeus_Scatter>(go);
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
				this.Spine = (GLoader3D)com.GetChild("Spine");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// The IsDisposed guard returns early on a second call, so base.Dispose and
			// GObjectHelper.Remove each run once.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Spine = null;
		}
	}
}
