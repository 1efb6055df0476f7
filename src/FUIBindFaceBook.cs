/*
 * Wraps a FairyGUI component from the PersonalDetails package in an ET component, so hotfix code
 * can reach its State controller, text fields, buttons and nested base window through typed
 * fields. Instances come from a synchronous factory, an asynchronous factory that FairyGUI's
 * callback completes, or a pool lookup. Each path hands the GObject to ComponentFactory, and the
 * awake system below forwards it to Awake, which binds the children by name. Dispose undoes that
 * binding: it unregisters the GObject, disposes the nested wrapper and clears the references.
 */
namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBindFaceBookAwakeSystem: AwakeSystem<FUIBindFaceBook, FairyGUI.GObject>
	{
		/// <summary>
		/// The attributed system runs when ComponentFactory.Create is given a GObject, and it
		/// passes that object on to the component's own Awake.
		/// </summary>
		public override void Awake(FUIBindFaceBook self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBindFaceBook: FUI
	{
		public const string UIPackageName = "PersonalDetails";
		/// <summary>
		/// Together with UIPackageName, this names the resource that both CreateObject calls load,
		/// so renaming either one changes what gets created.
		/// </summary>
		public const string UIResName = "BindFaceBook";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		public FUIBaseWindow BaseWindow;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextField worldchat_text;
		public FairyGUI.GTextField givegift_text;
		public FairyGUI.GButton Btn_Bind;
		public FairyGUI.GButton Btn_Get;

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
		public static FUIBindFaceBook CreateInstance()
		{
			return ComponentFactory.Create<FUIBindFaceBook, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// 每一次调用都创建新的实例
		/// </summary>
		public static async ETModel.ETTask<FUIBindFaceBook> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBindFaceBook> tcs = new ETModel.ETTaskCompletionSource<FUIBindFaceBook>();
			// The completion source is resolved inside FairyGUI's callback, so the awaiting caller
			// resumes only once the object has been built and wrapped.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIBindFaceBook, FairyGUI.GObject>(go)); });
			return await tcs.Task;
		}

		public static FUIBindFaceBook Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBindFaceBook, FairyGUI.GObject>(go);
		}

		public static FUIBindFaceBook GetFromPool(FairyGUI.GObject go)
		{
			// This finds the wrapper that Awake registered for this GObject, so a reused object
			// keeps a single wrapper; a new one is made only when none is registered.
			FUIBindFaceBook ui = GObjectHelper.Get<FUIBindFaceBook>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			// The flag is set on a reused wrapper as well as on a newly created one.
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
			// A blank or whitespace name falls back to the entity Id; for example, Id 1001 gives
			// the Name "1001".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
		
			// The cast throws InvalidCastException if the root object is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			// GetFromPool later looks up this registration.
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if(com != null)
			{
				this.State = com.GetController("State");
				// The nested window gets its own wrapper through Create, which is why Dispose must
				// dispose it separately.
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.worldchat_text = (FairyGUI.GTextField)com.GetChild("worldchat_text");
				this.givegift_text = (FairyGUI.GTextField)com.GetChild("givegift_text");
				this.Btn_Bind = (FairyGUI.GButton)com.GetChild("Btn_Bind");
				this.Btn_Get = (FairyGUI.GButton)com.GetChild("Btn_Get");
			}
		}

		public override void Dispose()
		{
			// This guard makes a second Dispose call do nothing.
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// Removing the registration stops GetFromPool from handing back this disposed wrapper
			// for the same GObject.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
			// BaseWindow is a separate component, so it is disposed here and not just
			// dereferenced.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.Gold = null;
			this.worldchat_text = null;
			this.givegift_text = null;
			this.Btn_Bind = null;
			this.Btn_Get = null;
		}
	}
}
