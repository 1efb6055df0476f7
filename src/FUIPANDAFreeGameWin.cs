/*
 * Wraps the PANDAFreeGameWin component. Awake stores two 3D loaders, the freeWinText and
 * freeGameText fields and the "t0" transition. It also registers the wrapper with GObjectHelper so
 * the GObject can be mapped back to it. Dispose reverses the registration and clears every
 * reference it set.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It routes the factory's awake call
	/// with a GObject to FUIPANDAFreeGameWin.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDAFreeGameWinAwakeSystem : AwakeSystem<FUIPANDAFreeGameWin, GObject>
	{
		public override void Awake(FUIPANDAFreeGameWin self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDAFreeGameWin : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDAFreeGameWin";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D spine_GLoader3D1;
		public FairyGUI.GLoader3D spine_GLoader3D2;
		public FairyGUI.GTextField freeWinText;
		public FairyGUI.GTextField freeGameText;
		public FairyGUI.Transition t0;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDAFreeGameWin CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDAFreeGameWin, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The task finishes only when FairyGUI invokes the callback. By then the object has been
        /// created and wrapped, so the awaited result is ready to use.
        /// </summary>
        public static ETTask<FUIPANDAFreeGameWin> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDAFreeGameWin> tcs = new ETTaskCompletionSource<FUIPANDAFreeGameWin>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDAFreeGameWin, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDAFreeGameWin Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDAFreeGameWin, GObject>(go, false);
        }

        /// <summary>
        /// Returns the wrapper already registered on go if there is one, otherwise a new one. Both
        /// cases are flagged as pool-sourced.
        /// </summary>
        public static FUIPANDAFreeGameWin GetFromPool(GObject go)
        {
            FUIPANDAFreeGameWin fui = GObjectHelper.Get<FUIPANDAFreeGameWin>(go);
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
			
            // The Id fallback applies only when Name is blank or whitespace, so a name set before
            // Awake is kept.
            this.GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            this.self = (GComponent)go;
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
				// These are hard casts: a child of another type under one of these names would
				// throw InvalidCastException, while a missing one leaves the field null.
				spine_GLoader3D1 = (GLoader3D)com.GetChild("spine_GLoader3D1");
				spine_GLoader3D2 = (GLoader3D)com.GetChild("spine_GLoader3D2");
				freeWinText = (GTextField)com.GetChild("freeWinText");
				freeGameText = (GTextField)com.GetChild("freeGameText");
				t0 = com.GetTransition("t0");
			}


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Unmapping here stops GetFromPool from returning this disposed wrapper for the same
            // GObject.
            GObjectHelper.Remove(this.self);
			this.self = null;
			spine_GLoader3D1 = null;
			spine_GLoader3D2 = null;
			freeWinText = null;
			freeGameText = null;
			t0 = null;
		}

	}
}
