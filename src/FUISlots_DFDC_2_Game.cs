/*
 * Wraps a component from the GameLoad package that holds two labels, left and right. The awake
 * system forwards the GObject given to ComponentFactory.Create into Awake, which registers this
 * wrapper with GObjectHelper and binds the labels by name. GetFromPool finds that registration
 * before creating a new wrapper, and Dispose removes it.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUISlots_DFDC_2_GameAwakeSystem : AwakeSystem<FUISlots_DFDC_2_Game, GObject>
	{
		public override void Awake(FUISlots_DFDC_2_Game self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUISlots_DFDC_2_Game : FUI 
	{
		public const string UIPackageName = "GameLoad";
		public const string UIResName = "Slots_DFDC_2_Game";
		public GComponent self;
		public GLabel left;
		public GLabel right;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_DFDC_2_Game CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_DFDC_2_Game, GObject>(CreateGObject(), false);
		}

		/// <summary>
		/// Completes the returned task from inside the asynchronous load callback, once the wrapper
		/// exists.
		/// </summary>
		public static ETModel.ETTask<FUISlots_DFDC_2_Game> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUISlots_DFDC_2_Game> tcs = new ETModel.ETTaskCompletionSource<FUISlots_DFDC_2_Game>();
			CreateGObjectAsync(go => {tcs.SetResult(ComponentFactory.Create<FUISlots_DFDC_2_Game, GObject>(go, false));});
			return tcs.Task;
		}
		
		public static FUISlots_DFDC_2_Game Create(GObject go)
		{
			return ComponentFactory.Create<FUISlots_DFDC_2_Game, GObject>(go, false);
		}
		
		public static FUISlots_DFDC_2_Game GetFromPool(GObject go)
		{
			FUISlots_DFDC_2_Game fui = GObjectHelper.Get<FUISlots_DFDC_2_Game>(go);
			if( fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;
			// Only an empty or whitespace Name is replaced, so Id 15 would give "15".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			GComponent goC = go.asCom;
			if(goC != null)
			{
				// Both casts accept null for a missing child but throw if the child is not a
				// label.
				left = (GLabel)goC.GetChild("left");
				right = (GLabel)goC.GetChild("right");
			}
			
		}

		public override void Dispose()
		{
			if(IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removal comes after base.Dispose and before the references are cleared, so self is
			// still set when it is used as the lookup key.
			GObjectHelper.Remove(self);
			
			self = null;
			left = null;
			right = null;
		}
	}
}
