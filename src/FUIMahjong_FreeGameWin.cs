/*
 * Wraps the Mahjong_FreeGameWin component, binding its Spine loader, four images, the Gold and
 * Times text fields, a Btn_SkipWin child wrapper and the show and hide transitions.
 * ComponentFactory.Create hands the GObject to FUIMahjong_FreeGameWinAwakeSystem, which forwards
 * it to Awake. Awake registers the wrapper with GObjectHelper so GetFromPool can find it again.
 * Dispose removes that registration, clears the fields and also disposes the nested Btn_SkipWin
 * wrapper that Awake created.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// ObjectSystem lets the ET event system find this class; it runs when ComponentFactory.Create
	/// is given a GObject argument for this type.
	/// </summary>
	[ObjectSystem]
	public class FUIMahjong_FreeGameWinAwakeSystem : AwakeSystem<FUIMahjong_FreeGameWin, GObject>
	{
		public override void Awake(FUIMahjong_FreeGameWin self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_FreeGameWin : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_FreeGameWin";
		public GComponent self;
		public GLoader3D Spine;
		public GImage Top;
		public GImage center;
		public GTextField Gold;
		public GImage bottom;
		public GTextField Times;
		public GImage tip;
		public FUIBtn_SkipWin Btn_SkipWin;
		public Transition show;
		public Transition hide;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIMahjong_FreeGameWin CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_FreeGameWin, GObject>(FUIMahjong_FreeGameWin.CreateGObject());
		}
		public static ETTask<FUIMahjong_FreeGameWin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIMahjong_FreeGameWin> tcs = new ETTaskCompletionSource<FUIMahjong_FreeGameWin>();
			FUIMahjong_FreeGameWin.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_FreeGameWin, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_FreeGameWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_FreeGameWin, GObject>(go);
		}
		public static FUIMahjong_FreeGameWin GetFromPool(GObject go)
		{
			FUIMahjong_FreeGameWin uIMahjong_FreeGameWin = GObjectHelper.Get<FUIMahjong_FreeGameWin>(go);
			if (uIMahjong_FreeGameWin == null)
			{
				uIMahjong_FreeGameWin = FUIMahjong_FreeGameWin.Create(go);
			}
			uIMahjong_FreeGameWin.isFromFGUIPool = true;
			return uIMahjong_FreeGameWin;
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
			// The direct cast throws InvalidCastException if go is not a GComponent, so the
			// GetChild lookups below only ever run on a component.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent gComponent = go.asCom;
			if (gComponent != null)
			{
				this.Spine = (GLoader3D)gComponent.GetChild("Spine");
				this.Top = (GImage)gComponent.GetChild("Top");
				this.center = (GImage)gComponent.GetChild("center");
				this.Gold = (GTextField)gComponent.GetChild("Gold");
				this.bottom = (GImage)gComponent.GetChild("bottom");
				this.Times = (GTextField)gComponent.GetChild("Times");
				this.tip = (GImage)gComponent.GetChild("tip");
				// The child is wrapped in its own entity rather than cast; GetChild returns null
				// when no such child exists, and that null is passed on to Create.
				this.Btn_SkipWin = FUIBtn_SkipWin.Create(gComponent.GetChild("Btn_SkipWin"));
				this.show = gComponent.GetTransition("show");
				this.hide = gComponent.GetTransition("hide");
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
			this.Spine = null;
			this.Top = null;
			this.center = null;
			this.Gold = null;
			this.bottom = null;
			this.Times = null;
			this.tip = null;
			// Btn_SkipWin is the one field here that is an entity this wrapper created, so it is
			// disposed rather than just dropped; this call expects Awake to have set it.
			this.Btn_SkipWin.Dispose();
			this.Btn_SkipWin = null;
			this.show = null;
			this.hide = null;
		}
	}
}
