/*
 * Wraps the PANDASlotsScrollColumn component, whose only bound part is its "t0" transition. Every
 * factory path passes the GObject to ComponentFactory, and the awake system forwards it to Awake.
 * Dispose clears the GObjectHelper registration and the reference.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The attribute lets the ET event system find this class. It forwards the GObject given to
	/// ComponentFactory into FUIPANDASlotsScrollColumn.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPANDASlotsScrollColumnAwakeSystem : AwakeSystem<FUIPANDASlotsScrollColumn, GObject>
	{
		public override void Awake(FUIPANDASlotsScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
    }

    public sealed class FUIPANDASlotsScrollColumn : FUI
    {
        public const string UIPackageName = "Slots_PANDA@PANDAGame";
        public const string UIResName = "PANDASlotsScrollColumn";

		public FairyGUI.GComponent self;
		public FairyGUI.Transition t0;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIPANDASlotsScrollColumn CreateInstance()
        {
            return ComponentFactory.Create <FUIPANDASlotsScrollColumn, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The task is completed inside FairyGUI's async-creation callback, so awaiting code gets a
        /// wrapper whose Awake has already run.
        /// </summary>
        public static ETTask<FUIPANDASlotsScrollColumn> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPANDASlotsScrollColumn> tcs = new ETTaskCompletionSource<FUIPANDASlotsScrollColumn>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPANDASlotsScrollColumn, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIPANDASlotsScrollColumn Create(GObject go)
        {
            return ComponentFactory.Create<FUIPANDASlotsScrollColumn, GObject>(go, false);
        }

        /// <summary>
        /// Reuses the wrapper registered on go by a previous Awake, or creates one, and flags the
        /// result as pool-sourced.
        /// </summary>
        public static FUIPANDASlotsScrollColumn GetFromPool(GObject go)
        {
            FUIPANDASlotsScrollColumn fui = GObjectHelper.Get<FUIPANDASlotsScrollColumn>(go);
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
			
            this.GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            this.self = (GComponent)go;
            // The cast throws if go is not a component. Registration then maps the GObject back to
            // this wrapper for GetFromPool.
            GObjectHelper.Add(this.self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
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

            // Unmapping first means a later GetFromPool on this GObject builds a fresh wrapper
            // instead of this disposed one.
            GObjectHelper.Remove(this.self);
			this.self = null;
			t0 = null;
		}

	}
}
