/*
 * Wraps the gift award panel from the Award package in an entity. It binds, by name, two
 * controllers, a graph, accept and refuse buttons, two text fields and two transitions. Awake
 * fills these fields and registers the panel with GObjectHelper so GetFromPool can return the
 * existing wrapper for it. Dispose removes that entry and drops every reference.
 */
namespace ETHotfix
{
	public sealed class FUIGiveGift_Award: FUI
	{
		public const string UIPackageName = "Award";
		public const string UIResName = "GiveGift_Award";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.Controller SeeControl;
		public FairyGUI.GGraph block;
		public FairyGUI.GButton Btn_Accept;
		public FairyGUI.GButton Btn_Refuse;
		public FairyGUI.GTextField money;
		public FairyGUI.GTextField tips;
		public FairyGUI.Transition open;
		public FairyGUI.Transition t1;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIGiveGift_Award CreateInstance()
		{
			return ComponentFactory.Create<FUIGiveGift_Award, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIGiveGift_Award> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGiveGift_Award> tcs = new ETModel.ETTaskCompletionSource<FUIGiveGift_Award>();
			// The wrapper is created only once FairyGUI delivers the object, which is also when
			// the task completes.
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGiveGift_Award, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIGiveGift_Award Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGiveGift_Award, FairyGUI.GObject>(go);
		}
		
		public static FUIGiveGift_Award GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIGiveGift_Award>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			// The flag is set even when the wrapper was just created by Create.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
 				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// Controllers and transitions are fetched from the component by name, and one that
				// is absent from the package comes back as null.
				this.state = com.GetController("state");
				this.SeeControl = com.GetController("SeeControl");
				this.block = (FairyGUI.GGraph)com.GetChild("block");
				this.Btn_Accept = (FairyGUI.GButton)com.GetChild("Btn_Accept");
				this.Btn_Refuse = (FairyGUI.GButton)com.GetChild("Btn_Refuse");
				this.money = (FairyGUI.GTextField)com.GetChild("money");
				this.tips = (FairyGUI.GTextField)com.GetChild("tips");
				// Awake only stores the transitions and starts neither of them.
				this.open = com.GetTransition("open");
				this.t1 = com.GetTransition("t1");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Runs before self is nulled because Remove is given that object.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
			this.SeeControl = null;
			this.block = null;
			this.Btn_Accept = null;
			this.Btn_Refuse = null;
			this.money = null;
			this.tips = null;
			this.open = null;
			this.t1 = null;

		}
	}
}
