/*
 * Wraps one FairyGUI component from the Slots_Mahjong@MahjongGame package as an ET entity, binding
 * its block graph, Top text field, Bottom image and show transition to fields. An instance can be
 * built from a new FairyGUI object (sync or async), from an existing GObject, or through a pool
 * lookup that reuses the wrapper already registered for that GObject. Awake fills the fields and
 * registers the wrapper in GObjectHelper, and Dispose undoes both, so the fields are null
 * afterwards.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIMahjong_FreeGameAddAgain : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_FreeGameAddAgain";
		public GComponent self;
		public GGraph block;
		public GTextField Top;
		public GImage Bottom;
		public Transition show;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_FreeGameAddAgain CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_FreeGameAddAgain, GObject>(FUIMahjong_FreeGameAddAgain.CreateGObject());
		}
		public static ETTask<FUIMahjong_FreeGameAddAgain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIMahjong_FreeGameAddAgain> tcs = new ETTaskCompletionSource<FUIMahjong_FreeGameAddAgain>();
			// The returned task completes only when FairyGUI invokes this callback with the
			// created object, so awaiting code resumes after the wrapper exists.
			FUIMahjong_FreeGameAddAgain.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_FreeGameAddAgain, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_FreeGameAddAgain Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_FreeGameAddAgain, GObject>(go);
		}
		public static FUIMahjong_FreeGameAddAgain GetFromPool(GObject go)
		{
			// A GObject that already went through Awake maps back to its wrapper, so repeated
			// calls for the same object return one instance instead of creating another.
			FUIMahjong_FreeGameAddAgain uIMahjong_FreeGameAddAgain = GObjectHelper.Get<FUIMahjong_FreeGameAddAgain>(go);
			if (uIMahjong_FreeGameAddAgain == null)
			{
				uIMahjong_FreeGameAddAgain = FUIMahjong_FreeGameAddAgain.Create(go);
			}
			uIMahjong_FreeGameAddAgain.isFromFGUIPool = true;
			return uIMahjong_FreeGameAddAgain;
		}
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// A blank Name falls back to the entity Id, e.g. Id 1001 gives Name "1001".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent gComponent = go.asCom;
			if (gComponent != null)
			{
				this.block = (GGraph)gComponent.GetChild("block");
				this.Top = (GTextField)gComponent.GetChild("Top");
				this.Bottom = (GImage)gComponent.GetChild("Bottom");
				this.show = gComponent.GetTransition("show");
			}
		}
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.block = null;
			this.Top = null;
			this.Bottom = null;
			this.show = null;
		}
	}
}
