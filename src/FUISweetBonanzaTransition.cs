/*
 * Wraps the SweetBonanzaTransition component of the Slots_SweetBonanza package and exposes its
 * graph child effect. The AwakeSystem passes the GObject from ComponentFactory.Create to Awake,
 * which binds and registers this wrapper with GObjectHelper before reading the child. GetFromPool
 * reuses a registered wrapper, and Dispose unregisters it and clears both references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanzaTransitionAwakeSystem : AwakeSystem<FUISweetBonanzaTransition, GObject>
	{
		public override void Awake(FUISweetBonanzaTransition self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanzaTransition : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanzaTransition";
		
		public GComponent self;
		public GGraph effect;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISweetBonanzaTransition CreateInstance()
		{
			// Builds the object synchronously from the package, then wraps it, whereas
			// CreateInstanceAsync waits for the package callback.
			return ComponentFactory.Create<FUISweetBonanzaTransition, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUISweetBonanzaTransition> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanzaTransition> tcs = new ETTaskCompletionSource<FUISweetBonanzaTransition>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanzaTransition, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUISweetBonanzaTransition Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanzaTransition, GObject>(go, false);
		}

		public static FUISweetBonanzaTransition GetFromPool(GObject go)
		{
			var fui = GObjectHelper.Get<FUISweetBonanzaTransition>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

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
			
			// The cast to GComponent throws if the object is of another kind, so Awake fails
			// before registration in that case.
			this.self = (GComponent) go;
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
				// The child named effect is cast to GGraph; a missing child leaves the field null.
				this.effect = (GGraph)com.GetChild("effect");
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
			this.effect = null;
		}
	}
}
