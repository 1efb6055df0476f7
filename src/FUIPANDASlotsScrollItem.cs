/*
 * Wraps one PANDASlotsScrollItem, binding its "state" controller and its "iconNew" loader.
 * GetFromPool lets code that holds only an item's GObject recover the wrapper Awake registered for
 * it, or create one if none is registered.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It routes the factory's awake call
	/// with a GObject to FUIPANDASlotsScrollItem.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDASlotsScrollItemAwakeSystem : AwakeSystem<FUIPANDASlotsScrollItem, GObject>
	{
		public override void Awake(FUIPANDASlotsScrollItem self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDASlotsScrollItem : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDASlotsScrollItem";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GLoader iconNew;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDASlotsScrollItem CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDASlotsScrollItem, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIPANDASlotsScrollItem> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDASlotsScrollItem> tcs = new ETTaskCompletionSource<FUIPANDASlotsScrollItem>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDASlotsScrollItem, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDASlotsScrollItem Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDASlotsScrollItem, GObject>(go, false);
        }

        /// <summary>
        /// Looks up an existing wrapper for go through GObjectHelper and falls back to Create.
        /// Either result is marked as pool-sourced.
        /// </summary>
        public static FUIPANDASlotsScrollItem GetFromPool(GObject go)
        {
            FUIPANDASlotsScrollItem fui = GObjectHelper.Get<FUIPANDASlotsScrollItem>(go);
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
			
            // The GObject is stored before the name fallback, which sets Name to the Id text only
            // when Name is blank.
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
				state = com.GetController("state");
				// The cast is to a plain GLoader, so a child of another loader type under this
				// name would throw InvalidCastException.
				iconNew = (GLoader)com.GetChild("iconNew");
			}


        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Removing the mapping stops GetFromPool from returning this disposed wrapper for the
            // same GObject.
            GObjectHelper.Remove(this.self);
			this.self = null;
			state = null;
			iconNew = null;
		}

	}
}
