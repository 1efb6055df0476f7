/*
 * Binds the Common package's chat bubble item, caching its controller c1 and the rich text field
 * named content. The static factories create or receive the GObject and pass it to
 * ComponentFactory. The AwakeSystem calls Awake, which stores the root, defaults Name, registers
 * the wrapper in GObjectHelper and looks up the two children. GetFromPool reuses a registered
 * wrapper, and Dispose releases the registration and clears the fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_BubbleChatAwakeSystem : AwakeSystem<FUIItem_BubbleChat, GObject>
	{
		public override void Awake(FUIItem_BubbleChat self, GObject go)
		{
           self.Awake(go);
        }
	}

	public sealed class FUIItem_BubbleChat : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Item_BubbleChat";

		public GComponent self;
		public Controller c1;
		public GRichTextField content;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(FUIItem_BubbleChat.UIPackageName, FUIItem_BubbleChat.UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(FUIItem_BubbleChat.UIPackageName, FUIItem_BubbleChat.UIResName, result);
		}

		public static FUIItem_BubbleChat CreateInstance()
		{
			// Synchronous route: creation and wrapping happen before this returns.
			return ComponentFactory.Create<FUIItem_BubbleChat, GObject>(FUIItem_BubbleChat.CreateGObject(),false);
		}

		public static ETTask<FUIItem_BubbleChat> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_BubbleChat> tcs = new ETTaskCompletionSource<FUIItem_BubbleChat>();
			FUIItem_BubbleChat.CreateGObjectAsync(delegate(GObject go)
			{
				// The task completes when the package delivers the created object to this
				// callback.
				tcs.SetResult(ComponentFactory.Create<FUIItem_BubbleChat, GObject>(go,false));
			});
			return tcs.Task;
		}

		public static FUIItem_BubbleChat Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_BubbleChat, GObject>(go, false);
		}

		public static FUIItem_BubbleChat GetFromPool(GObject go)
		{
			FUIItem_BubbleChat ui = GObjectHelper.Get<FUIItem_BubbleChat>(go);
			if (ui == null)
			{
				ui = FUIItem_BubbleChat.Create(go);
			}
			// The flag marks the wrapper whether it was found or newly made.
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

			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			GComponent goCom = go.asCom;
			if(goCom != null)
			{
				// GetController returns null for an unknown name, so c1 may be null.
				c1 = goCom.GetController("c1");
				// The content child must be a GRichTextField; another type throws here, while a
				// missing child gives null.
				content = (GRichTextField)goCom.GetChild("content");
			}
		}

		public override void Dispose()
		{
			// A repeat Dispose returns here, so cleanup runs once.
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			c1 = null;
			content = null;
		}
	}
}
