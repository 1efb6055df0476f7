/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The ObjectSystem attribute lets the framework find this class, so ComponentFactory.Create
	/// with a GObject ends up calling the instance Awake below with that same object.
	/// </summary>
	[ObjectSystem]
	public class FUIBtn_CreditPrizeAwakeSystem : AwakeSystem<FUIBtn_CreditPrize, GObject> 
	{
		public override void Awake(FUIBtn_CreditPrize self, GObject go) 
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_CreditPrize: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		public const string UIResName = "Btn_CreditPrize";
		public GButton self;
		public FairyGUI.Controller state;
		public GTextField maxText;
		public GTextField minText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		//async
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
		   UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		//static method
		public static FUIBtn_CreditPrize CreateInstance()
		{
		    return ComponentFactory.Create<FUIBtn_CreditPrize, GObject>(CreateGObject());
		}
		
		//async creation
		public static async ETTask<FUIBtn_CreditPrize> CreateInstanceAsync(Entity domain)
		{
		    ETTaskCompletionSource<FUIBtn_CreditPrize> tcs = new ETTaskCompletionSource<FUIBtn_CreditPrize>();
		    // The awaiting caller resumes only after FairyGUI invokes this callback; the wrapper,
		    // and so its Awake, is built inside the callback before the task result is set.
		    CreateGObjectAsync((go) =>
		    {
		        tcs.SetResult(ComponentFactory.Create<FUIBtn_CreditPrize, GObject>(go));
		    });
	    	    return await tcs.Task;
		}
		
		//Create with existing GObject
		public static FUIBtn_CreditPrize Create(GObject go)
		{
		    return ComponentFactory.Create<FUIBtn_CreditPrize, GObject>(go);
		}
		
		//Get from GObjectPool to enhance Create performance
		public static FUIBtn_CreditPrize GetFromPool(GObject go)
		{
		    // Reuses the wrapper an earlier Awake registered for go; a new one is created only
		    // when the lookup returns null, and the pool flag is set either way.
		    FUIBtn_CreditPrize ui = GObjectHelper.Get<FUIBtn_CreditPrize>(go);
		    if (ui == null)
		        ui = Create(go);
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
				
			// Using self rather than GObject from now on.
			self = (GButton)go;
			// The cast above throws InvalidCastException unless go is a GButton; registering self
			// here is what lets GetFromPool find this wrapper again for the same object.
			GObjectHelper.Add(self, this);
			// Please use self rather than GObject below.
			var com = go.asCom;
			// GButton derives from GComponent, so com is non-null here; a missing controller or
			// child leaves its field null, but a child of another type throws at the cast.
			if (com != null)
			{
				this.state = com.GetController("state");

				this.maxText = (GTextField)com.GetChild("maxText");

				this.minText = (GTextField)com.GetChild("minText");

			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			base.Dispose();
			// Remove runs before self is cleared, since it needs the same object that Awake passed
			// to Add.
			GObjectHelper.Remove(self);
			self = null;
			this.state = null;
			this.maxText = null;
			this.minText = null;
		}
	}
}
