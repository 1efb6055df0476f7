/*
 * Wraps the FishLockRule component from the fish_new_common@FishNewCommon package, binding a text
 * field, a select button and a nested FUIWindow_Help wrapper for the BaseWindow child. Creation
 * flows through ComponentFactory.Create into Awake, which registers the wrapper in GObjectHelper.
 * Dispose unregisters it and disposes the nested wrapper it created.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIFishLockRuleAwakeSystem : AwakeSystem<FUIFishLockRule, GObject>
	{
		public override void Awake(FUIFishLockRule self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFishLockRule : FUI
	{
		public const string UIPackageName = "fish_new_common@FishNewCommon";
		public const string UIResName = "FishLockRule";
	
		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public GTextField notip;
		public GButton Btn_Select;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFishLockRule CreateInstance()
		{
			return ComponentFactory.Create<FUIFishLockRule, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIFishLockRule> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFishLockRule> tcs = new ETTaskCompletionSource<FUIFishLockRule>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFishLockRule, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIFishLockRule Create(GObject go)
		{
			return ComponentFactory.Create<FUIFishLockRule, GObject>(go);
		}

		public static FUIFishLockRule GetFromPool(GObject go)
		{
			FUIFishLockRule ui = GObjectHelper.Get<FUIFishLockRule>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
				return;
			GObject = go;
			// Name is filled in only when blank, so a name given before Awake is kept; otherwise
			// the Id as text is used.
			if(string.IsNullOrWhiteSpace(Name))
				Name = Id.ToString();

			self = (GComponent)go;

			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				{
					// This wrapper owns the nested one: it is created here and disposed in
					// Dispose. If no child named BaseWindow exists, GetChild yields null and the
					// nested wrapper is created from that null object.
					BaseWindow = FUIWindow_Help.Create(goC.GetChild("BaseWindow"));
				}
				notip = (GTextField)goC.GetChild("notip");
				Btn_Select = (GButton)goC.GetChild("Btn_Select");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			// Disposes the nested wrapper that Awake created; this step needs Awake to have bound
			// BaseWindow.
			BaseWindow.Dispose();
			BaseWindow = null;
			notip = null;
			Btn_Select = null;
		}
	}
}
