/*
 * Binds the Common package's chat button to an ETHotfix component and exposes its red and
 * RedPackerTips controllers, so callers can switch the button's display states. Every static
 * factory passes the GObject through ComponentFactory to the AwakeSystem. The AwakeSystem calls
 * Awake, which caches the controllers and registers the wrapper in GObjectHelper. Dispose removes
 * the registration and clears the cached references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_chatAwakeSystem : AwakeSystem<FUIBtn_chat, GObject>
	{
		public override void Awake(FUIBtn_chat self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIBtn_chat : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Btn_chat";

		public GButton self;
		public Controller red;
		public Controller RedPackerTips;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIBtn_chat.UIPackageName, FUIBtn_chat.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIBtn_chat.UIPackageName, FUIBtn_chat.UIResName, result);
		}

		public static FUIBtn_chat CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_chat, GObject>(FUIBtn_chat.CreateGObject(),false);
		}

		public static ETTask<FUIBtn_chat> CreateInstanceAsync(Entity domain)
		{
			// The completion source turns FairyGUI's callback-based creation into an awaitable
			// ETTask; awaiting code resumes after SetResult runs.
			ETTaskCompletionSource<FUIBtn_chat> tcs = new ETTaskCompletionSource<FUIBtn_chat>();
			FUIBtn_chat.CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_chat, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIBtn_chat Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_chat, GObject>(go, false);
		}

		public static FUIBtn_chat GetFromPool(GObject go)
		{
			FUIBtn_chat ui = GObjectHelper.Get<FUIBtn_chat>(go);
			if (ui == null)
			{
				ui = FUIBtn_chat.Create(go);
			}
			// The flag is set on reused and newly created wrappers alike.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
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

			self = (GButton)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				// GetController gives null when no controller has that name, so a renamed
				// controller leaves this field null rather than throwing.
				red = goCom.GetController("red");
				RedPackerTips = goCom.GetController("RedPackerTips");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			red = null;
			RedPackerTips = null;
		}
	}
}
