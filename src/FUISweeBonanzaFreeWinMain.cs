/*
 * Wraps the SweeBonanzaFreeWinMain component of the Slots_SweetBonanza package and exposes its two
 * text children, Gold and total_count_Text. Creation goes through ComponentFactory, whose
 * AwakeSystem hands the GObject to Awake. Awake binds it, registers this wrapper in GObjectHelper
 * for GetFromPool to find, and resolves the children by name. Dispose unregisters the wrapper and
 * clears the references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweeBonanzaFreeWinMainAwakeSystem : AwakeSystem<FUISweeBonanzaFreeWinMain, GObject>
	{
		public override void Awake(FUISweeBonanzaFreeWinMain self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweeBonanzaFreeWinMain : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweeBonanzaFreeWinMain";
		
		public GComponent self;
		public GTextField Gold;
		public GTextField total_count_Text;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISweeBonanzaFreeWinMain CreateInstance()
		{
			return ComponentFactory.Create<FUISweeBonanzaFreeWinMain, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUISweeBonanzaFreeWinMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweeBonanzaFreeWinMain> tcs = new ETTaskCompletionSource<FUISweeBonanzaFreeWinMain>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUISweeBonanzaFreeWinMain, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUISweeBonanzaFreeWinMain Create(GObject go)
		{
			return ComponentFactory.Create<FUISweeBonanzaFreeWinMain, GObject>(go, false);
		}

		public static FUISweeBonanzaFreeWinMain GetFromPool(GObject go)
		{
			var fui = GObjectHelper.Get<FUISweeBonanzaFreeWinMain>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			// The flag is set whether the wrapper was found or newly created.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			// The explicit cast throws InvalidCastException if the object is not a GComponent, so
			// this wrapper fits only component resources.
			this.self = (GComponent) go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
				// Each child is looked up by its editor name and cast to GTextField; a child of
				// another type makes the cast throw.
				this.Gold = (GTextField)com.GetChild("Gold");
				this.total_count_Text = (GTextField)com.GetChild("total_count_Text");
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
			this.Gold = null;
			this.total_count_Text = null;
		}
	}
}
