/*
 * Binds FairyGUI components from the PigBank slot package to typed wrapper entities, so game code
 * reaches named controllers, loaders, text fields and nested sub-wrappers through fields instead
 * of string lookups. A wrapper is made by ComponentFactory.Create with a GObject. That object is
 * either already on screen (Create, GetFromPool) or newly built from the package by resource name
 * (CreateInstance, CreateInstanceAsync). The ObjectSystem awake classes pass the GObject on to the
 * wrapper's Awake, which stores it, registers the wrapper in GObjectHelper under its component and
 * resolves children by name. Dispose removes that registration, disposes nested wrappers and
 * clears the child fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// Wrapper for a bonus item holding a state controller, an icon loader, two 3D loaders and a
    /// nested FUIBonus_Scroll wrapper. It has no package or resource name of its own, so it is only
    /// bound to a GObject that already exists.
    /// </summary>
    public sealed class FUIItem_Bonus : FUI
    {
		/// <summary>
		/// The wrapped object as a GComponent. It is also the key under which GObjectHelper maps
		/// back to this wrapper.
		/// </summary>
		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		public FairyGUI.GLoader icon;
		/// <summary>
		/// A nested wrapper entity, not a raw GObject. Awake builds it and Dispose disposes it
		/// together with this wrapper.
		/// </summary>
		public FUIBonus_Scroll ScrollItem;
		public FairyGUI.GLoader3D spine_anim;
		public FairyGUI.GLoader3D spine_Boom;
        

        /// <summary>
        /// Goes through ComponentFactory so the entity gets an Id and its awake handling runs with
        /// go, which reaches Awake below.
        /// </summary>
        public static FUIItem_Bonus Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_Bonus, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper already registered for go if there is one. Asking twice for the same
        /// GObject therefore yields the same instance, not a second binding with duplicate child
        /// lookups.
        /// </summary>
        public static FUIItem_Bonus GetFromPool(FairyGUI.GObject go)
        {
            // Finds wrappers registered by an earlier Awake. Null means go was never bound here or
            // its wrapper was removed by Dispose.
            var ui = GObjectHelper.Get<FUIItem_Bonus>(go);
            if (ui == null)
            {
                ui = FUIItem_Bonus.Create(go);
            }
            // Set on both paths, found and newly created, so every wrapper handed out by this
            // method carries the pooled mark.
            ui.isFromFGUIPool = true;
            return ui;
        }

        /// <summary>
        /// Runs once per wrapper. A null go returns before anything is assigned and leaves all
        /// fields null. A nested Create sees exactly this case when GetChild finds no child of the
        /// requested name.
        /// </summary>
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
            {
                return;
            }
            this.GObject = go;
            // Gives an unnamed wrapper a name taken from its entity Id; for example, Id 42 becomes
            // Name "42". A name set beforehand is kept unless it is empty or whitespace.
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }

            // A hard cast, so go must be a GComponent. The registration below uses this reference
            // as its key.
            this.self = (FairyGUI.GComponent)go;
            // Once this runs, GetFromPool on the same object finds this wrapper, even while the
            // children below are still being resolved.
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // Children and controllers are looked up by the exact names given in the UI
				 // editor. If the name is absent, the lookup yields null and the field stays null.
				 // A child of another type makes the cast throw.
				 this.State = com.GetController("State");
				 this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				 // Builds the nested wrapper from the child object. When the child is absent,
				 // Create receives null and the nested Awake returns at once.
				 this.ScrollItem = FUIBonus_Scroll.Create(com.GetChild("ScrollItem"));
				 this.spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
				 this.spine_Boom = (FairyGUI.GLoader3D)com.GetChild("spine_Boom");
				
            }
        }


        /// <summary>
        /// Tears down in order: base disposal first, then removal from GObjectHelper so the object
        /// no longer maps here, then nested wrappers and field clearing.
        /// </summary>
        public override void Dispose()
        {
            // A wrapper that already reports itself disposed returns here, so a repeated Dispose
            // does not remove or dispose anything a second time.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Needs self as the lookup key, so it must run before self is cleared on the next
            // line.
            GObjectHelper.Remove(this.self);
            this.self = null;
			this.State = null;
			this.icon = null;
			// Calls Dispose directly on the nested wrapper, which relies on Awake having created
			// it.
			this.ScrollItem.Dispose();
			this.ScrollItem = null;
			this.spine_anim = null;
			this.spine_Boom = null;
            

        }

    }

    /// <summary>
    /// Marks the class for the entity system, so ComponentFactory.Create&lt;FUIItem_PigBank_Anim,
    /// GObject&gt; routes its argument to the wrapper's Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_PigBank_AnimAwakeSystem : AwakeSystem<FUIItem_PigBank_Anim, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_PigBank_Anim self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Wrapper for the pig bank animation item: an AnimState controller, an icon and three 3D
    /// loaders for the pig, bank and gold animations.
    /// </summary>
    public sealed class FUIItem_PigBank_Anim : FUI
    {
        /// <summary>
        /// The package and resource names together locate the component for CreateObject. Both must
        /// match the names of a loaded FairyGUI package and component.
        /// </summary>
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "Item_PigBank_Anim";
        public FairyGUI.GComponent self;
		public FairyGUI.Controller AnimState;
		public FairyGUI.GLoader icon;
		public FairyGUI.GLoader3D pig_anim;
		public FairyGUI.GLoader3D bank_anim;
		public FairyGUI.GLoader3D gold_anim;
        

        /// <summary>
        /// Builds a fresh object from the package synchronously.
        /// </summary>
        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        /// <summary>
        /// Starts building the object without blocking. FairyGUI invokes result with the object
        /// once it is ready.
        /// </summary>
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// Builds a new object from the package and binds a wrapper to it in one call. Unlike
        /// GetFromPool, this path leaves the wrapper unmarked as pooled.
        /// </summary>
        public static FUIItem_PigBank_Anim CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_PigBank_Anim, FairyGUI.GObject>(CreateGObject());
        }
        
        /// <summary>
        /// Turns callback-based creation into an awaitable. The completion source is resolved
        /// inside the callback, so the await resumes only after the object exists and Awake has
        /// bound its children.
        /// </summary>
        public static async ETTask<FUIItem_PigBank_Anim> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIItem_PigBank_Anim> tcs = new ETTaskCompletionSource<FUIItem_PigBank_Anim>();
            // SetResult here is the only place the task completes; if the callback never fires,
            // the await never returns.
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIItem_PigBank_Anim, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIItem_PigBank_Anim Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_PigBank_Anim, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Uses the same lookup-or-create rule as the other wrappers: an existing binding wins, and
        /// a new one is built only when none is registered.
        /// </summary>
        public static FUIItem_PigBank_Anim GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIItem_PigBank_Anim>(go);
            if (ui == null)
            {
                ui = FUIItem_PigBank_Anim.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        /// <summary>
        /// Resolves the AnimState controller and the four loaders by name, after registering the
        /// wrapper in GObjectHelper.
        /// </summary>
        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // GetController yields null when the component has no controller of this name, so
				 // code that drives AnimState relies on the editor name matching.
				 this.AnimState = com.GetController("AnimState");
				 this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				 this.pig_anim = (FairyGUI.GLoader3D)com.GetChild("pig_anim");
				 this.bank_anim = (FairyGUI.GLoader3D)com.GetChild("bank_anim");
				 this.gold_anim = (FairyGUI.GLoader3D)com.GetChild("gold_anim");
				
            }
        }


        /// <summary>
        /// Holds only plain references and no nested wrappers, so teardown is removal from
        /// GObjectHelper plus clearing fields.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
			this.AnimState = null;
			this.icon = null;
			this.pig_anim = null;
			this.bank_anim = null;
			this.gold_anim = null;
            

        }

    }

    /// <summary>
    /// Forwards the GObject given to ComponentFactory.Create to FUIItem_PigBank_LongGold.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_PigBank_LongGoldAwakeSystem : AwakeSystem<FUIItem_PigBank_LongGold, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_PigBank_LongGold self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// The smallest wrapper here, binding a single icon loader.
    /// </summary>
    public sealed class FUIItem_PigBank_LongGold : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "Item_PigBank_LongGold";
        public FairyGUI.GComponent self;
		public FairyGUI.GLoader icon;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIItem_PigBank_LongGold CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_PigBank_LongGold, FairyGUI.GObject>(CreateGObject());
        }
        
        /// <summary>
        /// Same awaitable pattern as the other wrappers. The returned wrapper is bound by the time
        /// the await resumes.
        /// </summary>
        public static async ETTask<FUIItem_PigBank_LongGold> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIItem_PigBank_LongGold> tcs = new ETTaskCompletionSource<FUIItem_PigBank_LongGold>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIItem_PigBank_LongGold, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIItem_PigBank_LongGold Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_PigBank_LongGold, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// Returns the registered wrapper for go or creates one, then marks it pooled.
        /// </summary>
        public static FUIItem_PigBank_LongGold GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIItem_PigBank_LongGold>(go);
            if (ui == null)
            {
                ui = FUIItem_PigBank_LongGold.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // Only the icon is bound. If the component has no child named icon, the field
				 // stays null.
				 this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				
            }
        }


        /// <summary>
        /// Removes the registration and clears the single icon reference.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
			this.icon = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIItem_PigBank_ThreeGold.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_PigBank_ThreeGoldAwakeSystem : AwakeSystem<FUIItem_PigBank_ThreeGold, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_PigBank_ThreeGold self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Wrapper with a StateControl controller, an icon and one 3D loader for the three-gold
    /// animation.
    /// </summary>
    public sealed class FUIItem_PigBank_ThreeGold : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "Item_PigBank_ThreeGold";
        public FairyGUI.GComponent self;
		public FairyGUI.Controller StateControl;
		public FairyGUI.GLoader icon;
		public FairyGUI.GLoader3D three_gold_anim;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIItem_PigBank_ThreeGold CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_PigBank_ThreeGold, FairyGUI.GObject>(CreateGObject());
        }
        
        public static async ETTask<FUIItem_PigBank_ThreeGold> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIItem_PigBank_ThreeGold> tcs = new ETTaskCompletionSource<FUIItem_PigBank_ThreeGold>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIItem_PigBank_ThreeGold, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIItem_PigBank_ThreeGold Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_PigBank_ThreeGold, FairyGUI.GObject>(go);
        }

        public static FUIItem_PigBank_ThreeGold GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIItem_PigBank_ThreeGold>(go);
            if (ui == null)
            {
                ui = FUIItem_PigBank_ThreeGold.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // This component's controller is named StateControl, not State as on the bonus
				 // item. The string must match the editor name or the field is null.
				 this.StateControl = com.GetController("StateControl");
				 this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				 this.three_gold_anim = (FairyGUI.GLoader3D)com.GetChild("three_gold_anim");
				
            }
        }


        /// <summary>
        /// Clears the controller and both loaders after removing the wrapper's GObjectHelper entry.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
			this.StateControl = null;
			this.icon = null;
			this.three_gold_anim = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIItem_ScrollBonus.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_ScrollBonusAwakeSystem : AwakeSystem<FUIItem_ScrollBonus, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_ScrollBonus self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Wrapper for a scroll-bonus cell with two controllers, two icon loaders, a background loader
    /// and a text field. Like FUIItem_Bonus it has no package constants, so it is only bound to
    /// existing objects through Create or GetFromPool.
    /// </summary>
    public sealed class FUIItem_ScrollBonus : FUI
    {
		public FairyGUI.GComponent self;
		public FairyGUI.Controller TypeControl;
		public FairyGUI.Controller JpTypeControl;
		public FairyGUI.GLoader icon;
		/// <summary>
		/// The cast in Awake requires the child named Gold to be a GTextField.
		/// </summary>
		public FairyGUI.GTextField Gold;
		public FairyGUI.GLoader jp_di;
		public FairyGUI.GLoader icon_Jp;
        

        public static FUIItem_ScrollBonus Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_ScrollBonus, FairyGUI.GObject>(go);
        }

        /// <summary>
        /// An existing wrapper for go is returned as is. Otherwise one is created, which registers
        /// it, and either way it is flagged as pooled.
        /// </summary>
        public static FUIItem_ScrollBonus GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIItem_ScrollBonus>(go);
            if (ui == null)
            {
                ui = FUIItem_ScrollBonus.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // The two controllers are independent lookups, each by exact name. One can be
				 // null while the other is found.
				 this.TypeControl = com.GetController("TypeControl");
				 this.JpTypeControl = com.GetController("JpTypeControl");
				 this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				 this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				 this.jp_di = (FairyGUI.GLoader)com.GetChild("jp_di");
				 this.icon_Jp = (FairyGUI.GLoader)com.GetChild("icon_Jp");
				
            }
        }


        /// <summary>
        /// Holds no nested wrappers, so nothing is disposed beyond this entity. References are only
        /// dropped.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
			this.TypeControl = null;
			this.JpTypeControl = null;
			this.icon = null;
			this.Gold = null;
			this.jp_di = null;
			this.icon_Jp = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIPigBankHelp.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBankHelpAwakeSystem : AwakeSystem<FUIPigBankHelp, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBankHelp self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Help screen built from two nested wrappers: a FUIWindow_Help frame and a
    /// FUIPigBank_Help_Content body. Both are created from children in Awake and disposed in
    /// Dispose.
    /// </summary>
    public sealed class FUIPigBankHelp : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBankHelp";
        public FairyGUI.GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIPigBank_Help_Content help;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBankHelp CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBankHelp, FairyGUI.GObject>(CreateGObject());
        }
        
        /// <summary>
        /// Builds the help screen asynchronously. The frame and content wrappers are already
        /// created when the await resumes.
        /// </summary>
        public static async ETTask<FUIPigBankHelp> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBankHelp> tcs = new ETTaskCompletionSource<FUIPigBankHelp>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPigBankHelp, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIPigBankHelp Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBankHelp, FairyGUI.GObject>(go);
        }

        public static FUIPigBankHelp GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBankHelp>(go);
            if (ui == null)
            {
                ui = FUIPigBankHelp.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // Each nested Create runs that wrapper's own awake handling on the child object,
				 // so the frame and body exist once this block finishes.
				 this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				 this.help = FUIPigBank_Help_Content.Create(com.GetChild("help"));
				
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
			// Calls Dispose directly on both nested wrappers, which relies on Awake having created
			// them. The base entity is disposed and unregistered first.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIPigBankTest.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBankTestAwakeSystem : AwakeSystem<FUIPigBankTest, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBankTest self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Screen holding a FUIBaseWindow frame, two groups, a selected-number text, an input field and
    /// a confirm button.
    /// </summary>
    public sealed class FUIPigBankTest : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBankTest";
        public FairyGUI.GComponent self;
		public FUIBaseWindow BaseWindow;
		public FairyGUI.GGroup Pig;
		public FairyGUI.GGroup Bank;
		public FairyGUI.GTextField selectNum;
		/// <summary>
		/// The child named InputNum must be an input text field for the cast in Awake to succeed.
		/// </summary>
		public FairyGUI.GTextInput InputNum;
		public FairyGUI.GButton Btn_SureNum;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBankTest CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBankTest, FairyGUI.GObject>(CreateGObject());
        }
        
        public static async ETTask<FUIPigBankTest> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBankTest> tcs = new ETTaskCompletionSource<FUIPigBankTest>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPigBankTest, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIPigBankTest Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBankTest, FairyGUI.GObject>(go);
        }

        public static FUIPigBankTest GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBankTest>(go);
            if (ui == null)
            {
                ui = FUIPigBankTest.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // The frame is a nested wrapper built from its child, while the other five
				 // children are kept as plain casts.
				 this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				 this.Pig = (FairyGUI.GGroup)com.GetChild("Pig");
				 this.Bank = (FairyGUI.GGroup)com.GetChild("Bank");
				 this.selectNum = (FairyGUI.GTextField)com.GetChild("selectNum");
				 this.InputNum = (FairyGUI.GTextInput)com.GetChild("InputNum");
				 this.Btn_SureNum = (FairyGUI.GButton)com.GetChild("Btn_SureNum");
				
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
			// Only BaseWindow is a wrapper that owns further state, so it is the one field
			// disposed rather than just cleared.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.Pig = null;
			this.Bank = null;
			this.selectNum = null;
			this.InputNum = null;
			this.Btn_SureNum = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIPigBank_Anim_Main.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBank_Anim_MainAwakeSystem : AwakeSystem<FUIPigBank_Anim_Main, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_Anim_Main self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Container for five column animation wrappers, one per child named Cloumn_1 to Cloumn_5.
    /// </summary>
    public sealed class FUIPigBank_Anim_Main : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_Anim_Main";
        public FairyGUI.GComponent self;
		public FUIPigBank_ColumnAnim Cloumn_1;
		public FUIPigBank_ColumnAnim Cloumn_2;
		public FUIPigBank_ColumnAnim Cloumn_3;
		public FUIPigBank_ColumnAnim Cloumn_4;
		public FUIPigBank_ColumnAnim Cloumn_5;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_Anim_Main CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_Anim_Main, FairyGUI.GObject>(CreateGObject());
        }
        
        public static async ETTask<FUIPigBank_Anim_Main> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_Anim_Main> tcs = new ETTaskCompletionSource<FUIPigBank_Anim_Main>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPigBank_Anim_Main, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIPigBank_Anim_Main Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_Anim_Main, FairyGUI.GObject>(go);
        }

        public static FUIPigBank_Anim_Main GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_Anim_Main>(go);
            if (ui == null)
            {
                ui = FUIPigBank_Anim_Main.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // Binds one column per child. Adding a column takes a new field, a Create line
				 // here and a matching Dispose below.
				 this.Cloumn_1 = FUIPigBank_ColumnAnim.Create(com.GetChild("Cloumn_1"));
				 this.Cloumn_2 = FUIPigBank_ColumnAnim.Create(com.GetChild("Cloumn_2"));
				 this.Cloumn_3 = FUIPigBank_ColumnAnim.Create(com.GetChild("Cloumn_3"));
				 this.Cloumn_4 = FUIPigBank_ColumnAnim.Create(com.GetChild("Cloumn_4"));
				 this.Cloumn_5 = FUIPigBank_ColumnAnim.Create(com.GetChild("Cloumn_5"));
				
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
			// Each column is disposed and then cleared, in the same order the columns were
			// created.
			this.Cloumn_1.Dispose();
			this.Cloumn_1 = null;
			this.Cloumn_2.Dispose();
			this.Cloumn_2 = null;
			this.Cloumn_3.Dispose();
			this.Cloumn_3 = null;
			this.Cloumn_4.Dispose();
			this.Cloumn_4 = null;
			this.Cloumn_5.Dispose();
			this.Cloumn_5 = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIPigBank_Bonus_Game.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBank_Bonus_GameAwakeSystem : AwakeSystem<FUIPigBank_Bonus_Game, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_Bonus_Game self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Wrapper that binds only a controller named state.
    /// </summary>
    public sealed class FUIPigBank_Bonus_Game : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_Bonus_Game";
        public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_Bonus_Game CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_Bonus_Game, FairyGUI.GObject>(CreateGObject());
        }
        
        public static async ETTask<FUIPigBank_Bonus_Game> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_Bonus_Game> tcs = new ETTaskCompletionSource<FUIPigBank_Bonus_Game>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPigBank_Bonus_Game, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIPigBank_Bonus_Game Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_Bonus_Game, FairyGUI.GObject>(go);
        }

        public static FUIPigBank_Bonus_Game GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_Bonus_Game>(go);
            if (ui == null)
            {
                ui = FUIPigBank_Bonus_Game.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // The only lookup. A component without a controller named state leaves the field
				 // null.
				 this.state = com.GetController("state");
				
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
			this.state = null;
            

        }

    }

    /// <summary>
    /// Forwards the awake argument to FUIPigBank_ChangeBonusGame.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBank_ChangeBonusGameAwakeSystem : AwakeSystem<FUIPigBank_ChangeBonusGame, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_ChangeBonusGame self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

    /// <summary>
    /// Wrapper for the bonus transition, binding a graph named block and a 3D loader.
    /// </summary>
    public sealed class FUIPigBank_ChangeBonusGame : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_ChangeBonusGame";
        public FairyGUI.GComponent self;
		public FairyGUI.GGraph block;
		public FairyGUI.GLoader3D spine_anim;
        

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_ChangeBonusGame CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_ChangeBonusGame, FairyGUI.GObject>(CreateGObject());
        }
        
        public static async ETTask<FUIPigBank_ChangeBonusGame> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_ChangeBonusGame> tcs = new ETTaskCompletionSource<FUIPigBank_ChangeBonusGame>();
            CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIPigBank_ChangeBonusGame, FairyGUI.GObject>(go)); });
            return await tcs.Task;
        }

        public static FUIPigBank_ChangeBonusGame Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_ChangeBonusGame, FairyGUI.GObject>(go);
        }

        public static FUIPigBank_ChangeBonusGame GetFromPool(FairyGUI.GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_ChangeBonusGame>(go);
            if (ui == null)
            {
                ui = FUIPigBank_ChangeBonusGame.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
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

            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
            var com = go.asCom;
            if (com != null)
            {
				 // block is cast to GGraph, so a child of any other type with that name makes
				 // Awake throw.
				 this.block = (FairyGUI.GGraph)com.GetChild("block");
				 this.spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
				
            }
        }


        /// <summary>
        /// Only plain references are held here, so teardown removes the registration and clears the
        /// two fields.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            GObjectHelper.Remove(this.self);
            this.self = null;
			this.block = null;
			this.spine_anim = null;
            

        }

    }

    /// <summary>
    /// Awake system for the column wrapper type used for FUIPigBank_Anim_Main's five columns. It
    /// forwards the GObject to that wrapper's Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIPigBank_ColumnAnimAwakeSystem : AwakeSystem<FUIPigBank_ColumnAnim, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_ColumnAnim self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

}
