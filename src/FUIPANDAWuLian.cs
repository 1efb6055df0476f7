/*
 * Binds the PANDAWuLian component of the Slots_PANDA@PANDAGame package to an ET component that
 * exposes a single 3D loader named spine. Every creation path hands the GObject to
 * ComponentFactory, and the awake system runs Awake, which registers the wrapper and binds the
 * loader. Dispose unregisters it and clears both references.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIPANDAWuLianAwakeSystem: AwakeSystem<FUIPANDAWuLian, FairyGUI.GObject>
	{
		public override void Awake(FUIPANDAWuLian self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIPANDAWuLian: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		/// <summary>
		/// Together with UIPackageName, this tells FairyGUI which resource to instantiate.
		/// </summary>
		public const string UIResName = "PANDAWuLian";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D spine;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static FUIPANDAWuLian CreateInstance()
		{
			return ComponentFactory.Create<FUIPANDAWuLian, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIPANDAWuLian> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIPANDAWuLian> tcs = new ETModel.ETTaskCompletionSource<FUIPANDAWuLian>();
			// The awaiting caller resumes only after FairyGUI's callback has wrapped the object.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPANDAWuLian, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIPANDAWuLian Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPANDAWuLian, FairyGUI.GObject>(go);
		}

		public static FUIPANDAWuLian GetFromPool(FairyGUI.GObject go)
		{
			// This returns the wrapper registered for this GObject if there is one, so a reused
			// object is not wrapped twice.
			FUIPANDAWuLian ui = GObjectHelper.Get<FUIPANDAWuLian>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			// A whitespace-only Name is replaced too, for example with "55" when Id is 55.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			// This throws InvalidCastException if the root is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				this.spine = (FairyGUI.GLoader3D)com.GetChild("spine");
			}
		}

		public override void Dispose()
		{
			// This guard makes any later Dispose call a no-op.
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
