/*
 * Wraps the Item_Fish_AI_Lock button from the fish_common@FishCommon package and binds its
 * rate_text and select_order text fields. GetFromPool looks for an existing wrapper for a given
 * object through GObjectHelper before creating one. That registration is added by Awake, reached
 * via ComponentFactory.Create, and Dispose removes it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIItem_Fish_AI_LockAwakeSystem : AwakeSystem<FUIItem_Fish_AI_Lock, GObject>
	{
		public override void Awake(FUIItem_Fish_AI_Lock self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Fish_AI_Lock : FUI
	{
		public const string UIPackageName = "fish_common@FishCommon";
		public const string UIResName = "Item_Fish_AI_Lock";
	
		public GButton self;
		public GTextField rate_text;
		public GTextField select_order;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Fish_AI_Lock CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Fish_AI_Lock, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIItem_Fish_AI_Lock> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Fish_AI_Lock> tcs = new ETTaskCompletionSource<FUIItem_Fish_AI_Lock>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Fish_AI_Lock, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIItem_Fish_AI_Lock Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Fish_AI_Lock, GObject>(go);
		}

		public static FUIItem_Fish_AI_Lock GetFromPool(GObject go)
		{
			// The lookup is keyed by the GObject itself, so the same object maps back to the same
			// wrapper while it stays registered.
			FUIItem_Fish_AI_Lock ui = GObjectHelper.Get<FUIItem_Fish_AI_Lock>(go);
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
			if(string.IsNullOrWhiteSpace(Name))
				Name = Id.ToString();

			// Cast first, then register: a root that is not a GButton throws here, and no
			// GObjectHelper entry is made.
			self = (GButton)go;

			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				// A missing child leaves its field null; a child that exists but is not a
				// GTextField throws InvalidCastException.
				rate_text = (GTextField)goC.GetChild("rate_text");
				select_order = (GTextField)goC.GetChild("select_order");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			rate_text = null;
			select_order = null;
		}
	}
}
