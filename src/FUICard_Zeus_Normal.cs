/*
 * Wraps the FairyGUI component "Card_Zeus_Normal" from the Slots_Zeus package in an ET entity and
 * exposes its Spine loader child. A wrapper comes from the sync or async creators, from Create on
 * an existing GObject, or from GetFromPool, which reuses a wrapper already registered for that
 * GObject. Awake binds the GObject and registers the wrapper with GObjectHelper so later lookups
 * find it. Dispose undoes that registration and drops the references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUICard_Zeus_Normal : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Card_Zeus_Normal";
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
		
		public static FUICard_Zeus_Normal CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Zeus_Normal, GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The task finishes only when FairyGUI invokes the creation callback, and the wrapper is
		/// built through ComponentFactory inside that callback.
		/// </summary>
		public static async ETTask<FUICard_Zeus_Normal> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Zeus_Normal>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUICard_Zeus_Normal, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUICard_Zeus_Normal Create(GObject go)
		{
            return ComponentFactory.Create<FUICard_Zeus_Normal, GObject>(go);
		}
		
		public static FUICard_Zeus_Normal GetFromPool(GObject go)
		{
			// A GObject that already carries a registered wrapper gets that wrapper back, so no
			// second one is made; either way the result is flagged as pool-sourced.
			FUICard_Zeus_Normal ui = GObjectHelper.Get<FUICard_Zeus_Normal>(go);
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
			// A blank or whitespace-only name falls back to the entity Id as text.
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
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Spine = null;
		}
	}
	
	/// <summary>
	/// Hands the GObject from ComponentFactory's awake step for FUICard_Zeus_Scatter to that
	/// class's Awake.
	/// </summary>
	[ObjectSystem]
	public class FUICard_Zeus_ScatterAwakeSystem : AwakeSystem<FUICard_Zeus_Scatter, GObject>
	{
		public override void Awake(FUICard_Zeus_Scatter self, GObject go)
		{
			self.Awake(go);
		}
	}
}
