/*
 * Wraps the PigBank_Help_Content component from a FairyGUI package as an ET component. It binds
 * one nested YaFen wrapper, sixty-five text fields named PigBank_Help_1 through PigBank_Help_65,
 * and a group named Help. The awake system passes the GObject to Awake, which casts it, registers
 * the wrapper in GObjectHelper and then looks up every child by its exact name. GetFromPool finds
 * the wrapper again through that registration. Dispose unregisters the wrapper, disposes the YaFen
 * wrapper that Awake created and clears every other reference. The other children are plain
 * FairyGUI objects and need no disposal of their own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using FairyGUI;
using Random = UnityEngine.Random;
using DG.Tweening;
using Object = System.Object;
using Sequence = DG.Tweening.Sequence;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPigBank_Help_ContentAwakeSystem : AwakeSystem<FUIPigBank_Help_Content, GObject>
	{
		/// <summary>
		/// Passes the GObject given at creation to the instance's Awake, where all binding happens.
		/// </summary>
		public override void Awake(FUIPigBank_Help_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIPigBank_Help_Content : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_Help_Content";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Nested wrapper created in Awake from the child named YaFen; this wrapper owns it and
        /// disposes it in Dispose.
        /// </summary>
        public FUISlotsHelpYaFen YaFen;
        /// <summary>
        /// Text children bound by exact name in Awake; any field stays null if the component has no
        /// child of that name, and the cast also accepts subclasses of GTextField.
        /// </summary>
        public FairyGUI.GTextField PigBank_Help_1;
        public FairyGUI.GTextField PigBank_Help_2;
        public FairyGUI.GTextField PigBank_Help_3;
        public FairyGUI.GTextField PigBank_Help_4;
        public FairyGUI.GTextField PigBank_Help_5;
        public FairyGUI.GTextField PigBank_Help_6;
        public FairyGUI.GTextField PigBank_Help_7;
        public FairyGUI.GTextField PigBank_Help_8;
        public FairyGUI.GTextField PigBank_Help_9;
        public FairyGUI.GTextField PigBank_Help_10;
        public FairyGUI.GTextField PigBank_Help_11;
        public FairyGUI.GTextField PigBank_Help_12;
        public FairyGUI.GTextField PigBank_Help_13;
        public FairyGUI.GTextField PigBank_Help_14;
        public FairyGUI.GTextField PigBank_Help_15;
        public FairyGUI.GTextField PigBank_Help_16;
        public FairyGUI.GTextField PigBank_Help_17;
        public FairyGUI.GTextField PigBank_Help_18;
        public FairyGUI.GTextField PigBank_Help_19;
        public FairyGUI.GTextField PigBank_Help_20;
        public FairyGUI.GTextField PigBank_Help_21;
        public FairyGUI.GTextField PigBank_Help_22;
        public FairyGUI.GTextField PigBank_Help_23;
        public FairyGUI.GTextField PigBank_Help_24;
        /// <summary>
        /// Field 26 is declared before field 25, but order has no effect: each field is looked up
        /// and cleared by its own name.
        /// </summary>
        public FairyGUI.GTextField PigBank_Help_26;
        public FairyGUI.GTextField PigBank_Help_25;
        public FairyGUI.GTextField PigBank_Help_27;
        public FairyGUI.GTextField PigBank_Help_28;
        public FairyGUI.GTextField PigBank_Help_29;
        public FairyGUI.GTextField PigBank_Help_30;
        public FairyGUI.GTextField PigBank_Help_31;
        public FairyGUI.GTextField PigBank_Help_32;
        public FairyGUI.GTextField PigBank_Help_33;
        public FairyGUI.GTextField PigBank_Help_34;
        public FairyGUI.GTextField PigBank_Help_35;
        public FairyGUI.GTextField PigBank_Help_36;
        public FairyGUI.GTextField PigBank_Help_37;
        public FairyGUI.GTextField PigBank_Help_38;
        public FairyGUI.GTextField PigBank_Help_39;
        public FairyGUI.GTextField PigBank_Help_40;
        public FairyGUI.GTextField PigBank_Help_41;
        public FairyGUI.GTextField PigBank_Help_42;
        public FairyGUI.GTextField PigBank_Help_43;
        public FairyGUI.GTextField PigBank_Help_44;
        public FairyGUI.GTextField PigBank_Help_45;
        public FairyGUI.GTextField PigBank_Help_46;
        public FairyGUI.GTextField PigBank_Help_47;
        public FairyGUI.GTextField PigBank_Help_48;
        public FairyGUI.GTextField PigBank_Help_49;
        public FairyGUI.GTextField PigBank_Help_50;
        public FairyGUI.GTextField PigBank_Help_51;
        public FairyGUI.GTextField PigBank_Help_52;
        public FairyGUI.GTextField PigBank_Help_53;
        public FairyGUI.GTextField PigBank_Help_54;
        public FairyGUI.GTextField PigBank_Help_55;
        public FairyGUI.GTextField PigBank_Help_56;
        public FairyGUI.GTextField PigBank_Help_57;
        public FairyGUI.GTextField PigBank_Help_58;
        public FairyGUI.GTextField PigBank_Help_59;
        public FairyGUI.GTextField PigBank_Help_60;
        public FairyGUI.GTextField PigBank_Help_61;
        public FairyGUI.GTextField PigBank_Help_62;
        public FairyGUI.GTextField PigBank_Help_63;
        public FairyGUI.GTextField PigBank_Help_64;
        public FairyGUI.GTextField PigBank_Help_65;
        /// <summary>
        /// Group named Help; a FairyGUI group only collects other children of the same component
        /// and is not their parent.
        /// </summary>
        public FairyGUI.GGroup Help;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_Help_Content CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_Help_Content, GObject>(CreateGObject());
        }

        /// <summary>
        /// The task finishes only when FairyGUI calls back with the created object, which is then
        /// wrapped through ComponentFactory.
        /// </summary>
        public static ETTask<FUIPigBank_Help_Content> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_Help_Content> tcs = new ETTaskCompletionSource<FUIPigBank_Help_Content>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_Help_Content, GObject>(go));
            });
            return tcs.Task;
        }
        
        public static FUIPigBank_Help_Content Create(GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_Help_Content, GObject>(go);
        }

        /// <summary>
        /// Reuses the wrapper that GObjectHelper holds for go, creating and registering a new one
        /// only if none exists; the pool flag is set either way.
        /// </summary>
        public static FUIPigBank_Help_Content GetFromPool(GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_Help_Content>(go);
            if (ui == null)
            {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            
            return ui;
        }
        
        /// <summary>
        /// Binds this wrapper to go; the other members assume it has run with a non-null object.
        /// </summary>
        public void Awake(FairyGUI.GObject go)
        {
            // With a null object the method returns early, leaving YaFen, every text field and
            // Help null.
            if (go == null) return;

            GObject = go;
            // If Name is blank it becomes the entity Id as text; for example, Id 42 gives "42".
            if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            
            // This cast throws InvalidCastException unless go is a GComponent.
            self = (FairyGUI.GComponent) go;

            // Registering before the children are bound means that GetFromPool can already find
            // this wrapper while Awake is still running.
            GObjectHelper.Add(self, this);
            var com = go.asCom;
            if (com != null)
            {
                // The YaFen child goes through its own wrapper's Create and so gets its own
                // binding and registration.
                YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
                // Each lookup is by name among the direct children of this component, so a text
                // field nested inside a sub-component would not be found here.
                PigBank_Help_1 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_1");
                PigBank_Help_2 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_2");
                PigBank_Help_3 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_3");
                PigBank_Help_4 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_4");
                PigBank_Help_5 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_5");
                PigBank_Help_6 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_6");
                PigBank_Help_7 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_7");
                PigBank_Help_8 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_8");
                PigBank_Help_9 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_9");
                PigBank_Help_10 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_10");
                PigBank_Help_11 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_11");
                PigBank_Help_12 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_12");
                PigBank_Help_13 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_13");
                PigBank_Help_14 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_14");
                PigBank_Help_15 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_15");
                PigBank_Help_16 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_16");
                PigBank_Help_17 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_17");
                PigBank_Help_18 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_18");
                PigBank_Help_19 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_19");
                PigBank_Help_20 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_20");
                PigBank_Help_21 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_21");
                PigBank_Help_22 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_22");
                PigBank_Help_23 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_23");
                PigBank_Help_24 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_24");
                PigBank_Help_26 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_26");
                PigBank_Help_25 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_25");
                PigBank_Help_27 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_27");
                PigBank_Help_28 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_28");
                PigBank_Help_29 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_29");
                PigBank_Help_30 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_30");
                PigBank_Help_31 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_31");
                PigBank_Help_32 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_32");
                PigBank_Help_33 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_33");
                PigBank_Help_34 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_34");
                PigBank_Help_35 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_35");
                PigBank_Help_36 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_36");
                PigBank_Help_37 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_37");
                PigBank_Help_38 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_38");
                PigBank_Help_39 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_39");
                PigBank_Help_40 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_40");
                PigBank_Help_41 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_41");
                PigBank_Help_42 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_42");
                PigBank_Help_43 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_43");
                PigBank_Help_44 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_44");
                PigBank_Help_45 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_45");
                PigBank_Help_46 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_46");
                PigBank_Help_47 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_47");
                PigBank_Help_48 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_48");
                PigBank_Help_49 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_49");
                PigBank_Help_50 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_50");
                PigBank_Help_51 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_51");
                PigBank_Help_52 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_52");
                PigBank_Help_53 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_53");
                PigBank_Help_54 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_54");
                PigBank_Help_55 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_55");
                PigBank_Help_56 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_56");
                PigBank_Help_57 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_57");
                PigBank_Help_58 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_58");
                PigBank_Help_59 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_59");
                PigBank_Help_60 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_60");
                PigBank_Help_61 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_61");
                PigBank_Help_62 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_62");
                PigBank_Help_63 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_63");
                PigBank_Help_64 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_64");
                PigBank_Help_65 = (FairyGUI.GTextField) com.GetChild("PigBank_Help_65");
                // Help is cast to GGroup, so a child of that name with another type throws here.
                Help = (FairyGUI.GGroup) com.GetChild("Help");
            }
        }
        
        /// <summary>
        /// Tears down in this order: base disposal, unregistering, disposing the nested wrapper,
        /// then clearing every reference.
        /// </summary>
        public override void Dispose()
        {
            // This guard keeps a repeated call from disposing YaFen twice.
            if (IsDisposed) return;
            
            base.Dispose();
            
            // Unregistering stops GetFromPool from returning this disposed wrapper for the same
            // component.
            GObjectHelper.Remove(self);
            
            self = null;
            // Only YaFen is disposed explicitly, because it is the only child that Awake wrapped;
            // the text fields and the group are only dereferenced.
            YaFen.Dispose();
            YaFen = null;
            // Clearing the text field references drops this wrapper's hold on the FairyGUI objects
            // but does not destroy them.
            PigBank_Help_1 = null;
            PigBank_Help_2 = null;
            PigBank_Help_3 = null;
            PigBank_Help_4 = null;
            PigBank_Help_5 = null;
            PigBank_Help_6 = null;
            PigBank_Help_7 = null;
            PigBank_Help_8 = null;
            PigBank_Help_9 = null;
            PigBank_Help_10 = null;
            PigBank_Help_11 = null;
            PigBank_Help_12 = null;
            PigBank_Help_13 = null;
            PigBank_Help_14 = null;
            PigBank_Help_15 = null;
            PigBank_Help_16 = null;
            PigBank_Help_17 = null;
            PigBank_Help_18 = null;
            PigBank_Help_19 = null;
            PigBank_Help_20 = null;
            PigBank_Help_21 = null;
            PigBank_Help_22 = null;
            PigBank_Help_23 = null;
            PigBank_Help_24 = null;
            // Fields 26 and 25 are cleared in their declaration order; the order does not matter
            // here.
            PigBank_Help_26 = null;
            PigBank_Help_25 = null;
            PigBank_Help_27 = null;
            PigBank_Help_28 = null;
            PigBank_Help_29 = null;
            PigBank_Help_30 = null;
            PigBank_Help_31 = null;
            PigBank_Help_32 = null;
            PigBank_Help_33 = null;
            PigBank_Help_34 = null;
            PigBank_Help_35 = null;
            PigBank_Help_36 = null;
            PigBank_Help_37 = null;
            PigBank_Help_38 = null;
            PigBank_Help_39 = null;
            PigBank_Help_40 = null;
            PigBank_Help_41 = null;
            PigBank_Help_42 = null;
            PigBank_Help_43 = null;
            PigBank_Help_44 = null;
            PigBank_Help_45 = null;
            PigBank_Help_46 = null;
            PigBank_Help_47 = null;
            PigBank_Help_48 = null;
            PigBank_Help_49 = null;
            PigBank_Help_50 = null;
            PigBank_Help_51 = null;
            PigBank_Help_52 = null;
            PigBank_Help_53 = null;
            PigBank_Help_54 = null;
            PigBank_Help_55 = null;
            PigBank_Help_56 = null;
            PigBank_Help_57 = null;
            PigBank_Help_58 = null;
            PigBank_Help_59 = null;
            PigBank_Help_60 = null;
            PigBank_Help_61 = null;
            PigBank_Help_62 = null;
            PigBank_Help_63 = null;
            PigBank_Help_64 = null;
            PigBank_Help_65 = null;
            // Help is cleared last, matching its position as the last child bound in Awake.
            Help = null;
        }
    }
}
