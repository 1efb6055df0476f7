/*
 * Wraps the Fish_AI_Frame label from the fish_common@FishCommon package, binding add, reduce and
 * select buttons and a text input named content. Each factory hands the GObject to
 * ComponentFactory.Create, whose Awake system calls Awake to cast and bind the children and
 * register the wrapper in GObjectHelper. Dispose reverses the registration and clears every field.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIFish_AI_FrameAwakeSystem : AwakeSystem<FUIFish_AI_Frame, GObject>
	{
		public override void Awake(FUIFish_AI_Frame self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFish_AI_Frame : FUI
	{
		public const string UIPackageName = "fish_common@FishCommon";
		public const string UIResName = "Fish_AI_Frame";
	
		public GLabel self;
		public GButton Btn_Add;
		public GButton Btn_Reduce;
		public GButton Btn_Select;
		public GTextInput content;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFish_AI_Frame CreateInstance()
		{
			return ComponentFactory.Create<FUIFish_AI_Frame, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIFish_AI_Frame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFish_AI_Frame> tcs = new ETTaskCompletionSource<FUIFish_AI_Frame>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFish_AI_Frame, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIFish_AI_Frame Create(GObject go)
		{
			return ComponentFactory.Create<FUIFish_AI_Frame, GObject>(go);
		}

		public static FUIFish_AI_Frame GetFromPool(GObject go)
		{
			FUIFish_AI_Frame ui = GObjectHelper.Get<FUIFish_AI_Frame>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Set on both paths, whether the wrapper was found or newly created.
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

			// The root must be a GLabel; the cast throws InvalidCastException otherwise, before
			// the wrapper is registered.
			self = (GLabel)go;

			GObjectHelper.Add(self, this);

			GComponent goC = go.asCom;
			if (goC != null)
			{
				// Children are found by name; a missing name gives null, which the cast lets
				// through, so the field stays null, while a child of another type throws.
				Btn_Add = (GButton)goC.GetChild("Btn_Add");
				Btn_Reduce = (GButton)goC.GetChild("Btn_Reduce");
				Btn_Select = (GButton)goC.GetChild("Btn_Select");
				content = (GTextInput)goC.GetChild("content");
			}
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			Btn_Add = null;
			Btn_Reduce = null;
			Btn_Select = null;
			content = null;
		}
	}
}
