/*
 * Wraps the DFDC_2WuLian component and exposes its spine child as a 3D loader. The AwakeSystem
 * forwards each created object to Awake, which caches spine and registers the wrapper with
 * GObjectHelper so GetFromPool can reuse it. Dispose unregisters the wrapper and clears both
 * references.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2WuLianAwakeSystem : AwakeSystem<FUIDFDC_2WuLian ,GObject>
	{
		public override void Awake(FUIDFDC_2WuLian self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2WuLian: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2WuLian";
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
		
		/// <summary>
		/// Creates the FairyGUI object synchronously and wraps it, so the caller gets a fully bound
		/// instance on return.
		/// </summary>
		public static FUIDFDC_2WuLian CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2WuLian, GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2WuLian> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2WuLian> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2WuLian>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2WuLian, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2WuLian Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2WuLian, GObject>(go);
		}

		public static FUIDFDC_2WuLian GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2WuLian>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2WuLian.Create(go);
			}

			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go is null)
			{
				return;
			}
			
			this.GObject = go;
			
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp is object)
			{
				// A missing child comes back as null, which the cast passes through, leaving spine
				// null.
				spine = (GLoader3D)comp.GetChild("spine");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Base disposal comes first, and the IsDisposed guard turns any later call into a
			// no-op.
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			spine = null;
		}
	}
}
