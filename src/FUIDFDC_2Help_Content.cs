/*
 * Wraps the DFDC_2Help_Content component: a nested FUISlotsHelpYaFen wrapper, twenty-three text
 * fields named DFDC_2_Help_1 to DFDC_2_Help_23, and a Help group. Each new instance is created by
 * ComponentFactory and bound in Awake, which the AwakeSystem reaches with the GObject. Awake
 * resolves every child by its exact name and links the object to this wrapper in GObjectHelper.
 * Dispose disposes the nested wrapper it created, then nulls the text fields and the group without
 * disposing them, because they are plain FairyGUI objects owned by the component.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2Help_ContentAwakeSystem : AwakeSystem<FUIDFDC_2Help_Content,GObject>
	{
	    /// <summary>
	    /// Forwards the creation-time GObject so all twenty-five child references are set during
	    /// construction.
	    /// </summary>
	    public override void Awake(FUIDFDC_2Help_Content self,GObject go)
	    {
	        self.Awake(go);
	    }
	}

	public sealed class FUIDFDC_2Help_Content :FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2Help_Content";
		
		public FairyGUI.GComponent self;
		
		/// <summary>
		/// A separate entity created in Awake and disposed by this wrapper's Dispose.
		/// </summary>
		public FUISlotsHelpYaFen YaFen;
		
		/// <summary>
		/// Each of the twenty-three text fields is bound to the child with exactly its own name, so
		/// renaming a child in the package or a field here breaks that pairing.
		/// </summary>
		public FairyGUI.GTextField DFDC_2_Help_1;
		
		public FairyGUI.GTextField DFDC_2_Help_2;
		
		public FairyGUI.GTextField DFDC_2_Help_3;
		
		public FairyGUI.GTextField DFDC_2_Help_4;
		
		public FairyGUI.GTextField DFDC_2_Help_5;
		
		public FairyGUI.GTextField DFDC_2_Help_6;
		
		public FairyGUI.GTextField DFDC_2_Help_7;
		
		public FairyGUI.GTextField DFDC_2_Help_8;
		
		public FairyGUI.GTextField DFDC_2_Help_9;
		
		public FairyGUI.GTextField DFDC_2_Help_10;
		
		public FairyGUI.GTextField DFDC_2_Help_11;
		
		public FairyGUI.GTextField DFDC_2_Help_12;
		
		public FairyGUI.GTextField DFDC_2_Help_13;
		
		public FairyGUI.GTextField DFDC_2_Help_14;
		
		public FairyGUI.GTextField DFDC_2_Help_15;
		
		public FairyGUI.GTextField DFDC_2_Help_16;
		
		public FairyGUI.GTextField DFDC_2_Help_17;
		
		public FairyGUI.GTextField DFDC_2_Help_18;
		
		public FairyGUI.GTextField DFDC_2_Help_19;
		
		public FairyGUI.GTextField DFDC_2_Help_20;
		
		public FairyGUI.GTextField DFDC_2_Help_21;
		
		public FairyGUI.GTextField DFDC_2_Help_22;
		
		public FairyGUI.GTextField DFDC_2_Help_23;
		
		/// <summary>
		/// Bound to the child named Help, which is cast to GGroup.
		/// </summary>
		public FairyGUI.GGroup Help;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIDFDC_2Help_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2Help_Content,GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2Help_Content> CreateInstanceAsync(Entity domain)
		{
			// Completes only after the package callback has created the entity and Awake has bound
			// all of its children.
			ETModel.ETTaskCompletionSource<FUIDFDC_2Help_Content> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2Help_Content>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIDFDC_2Help_Content,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2Help_Content Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2Help_Content, GObject>(go);	
		}
		
		public static FUIDFDC_2Help_Content GetFromPool(FairyGUI.GObject go)
		{
			// On a hit the cached children are reused as bound, and nothing is looked up again.
			FUIDFDC_2Help_Content fui = GObjectHelper.Get<FUIDFDC_2Help_Content>(go);
			if (fui == null)
			{
				fui=Create(go);
			}
			fui.isFromFGUIPool = true;//来自FGUI对象池创建的
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
					if (go == null)
            			{
            				return;
            			}
            
            			this.GObject = go;
            			// Blank names take the Id text, so Id 300 gives "300".
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			// The object must be a GComponent, or this cast throws.
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				// Creates the nested wrapper from the child named YaFen. That wrapper
            				// binds the child through its own Awake.
            				this.YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
				// Each cast lets a missing child through as null but throws if a child exists with
				// the wrong type. Adding a field means adding a line here and a matching null
				// assignment in Dispose.
				DFDC_2_Help_1 = (GTextField)com.GetChild("DFDC_2_Help_1");
            				DFDC_2_Help_2 = (GTextField)com.GetChild("DFDC_2_Help_2");
            				DFDC_2_Help_3 = (GTextField)com.GetChild("DFDC_2_Help_3");
            				DFDC_2_Help_4 = (GTextField)com.GetChild("DFDC_2_Help_4");
            				DFDC_2_Help_5 = (GTextField)com.GetChild("DFDC_2_Help_5");
            				DFDC_2_Help_6 = (GTextField)com.GetChild("DFDC_2_Help_6");
            				DFDC_2_Help_7 = (GTextField)com.GetChild("DFDC_2_Help_7");
            				DFDC_2_Help_8 = (GTextField)com.GetChild("DFDC_2_Help_8");
            				DFDC_2_Help_9 = (GTextField)com.GetChild("DFDC_2_Help_9");
            				DFDC_2_Help_10 = (GTextField)com.GetChild("DFDC_2_Help_10");
            				DFDC_2_Help_11 = (GTextField)com.GetChild("DFDC_2_Help_11");
            				DFDC_2_Help_12 = (GTextField)com.GetChild("DFDC_2_Help_12");
            				DFDC_2_Help_13 = (GTextField)com.GetChild("DFDC_2_Help_13");
            				DFDC_2_Help_14 = (GTextField)com.GetChild("DFDC_2_Help_14");
            				DFDC_2_Help_15 = (GTextField)com.GetChild("DFDC_2_Help_15");
            				DFDC_2_Help_16 = (GTextField)com.GetChild("DFDC_2_Help_16");
            				DFDC_2_Help_17 = (GTextField)com.GetChild("DFDC_2_Help_17");
            				DFDC_2_Help_18 = (GTextField)com.GetChild("DFDC_2_Help_18");
            				DFDC_2_Help_19 = (GTextField)com.GetChild("DFDC_2_Help_19");
            				DFDC_2_Help_20 = (GTextField)com.GetChild("DFDC_2_Help_20");
            				DFDC_2_Help_21 = (GTextField)com.GetChild("DFDC_2_Help_21");
            				DFDC_2_Help_22 = (GTextField)com.GetChild("DFDC_2_Help_22");
            				DFDC_2_Help_23 = (GTextField)com.GetChild("DFDC_2_Help_23");
				// The cast to GGroup applies the same rule: null passes, and another type throws.
				Help = (GGroup)com.GetChild("Help");
            			}
	    }

		public override void Dispose()
		{
			// A repeated call stops here, so YaFen is not disposed a second time.
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			// Disposed because this wrapper created it in Awake, unlike the text fields below.
			this.YaFen.Dispose();
			this.YaFen = null;
			// Only the references are dropped, because the text fields belong to the component's
			// display tree.
			DFDC_2_Help_1 = null;
			DFDC_2_Help_2 = null;
			DFDC_2_Help_3 = null;
			DFDC_2_Help_4 = null;
			DFDC_2_Help_5 = null;
			DFDC_2_Help_6 = null;
			DFDC_2_Help_7 = null;
			DFDC_2_Help_8 = null;
			DFDC_2_Help_9 = null;
			DFDC_2_Help_10 = null;
			DFDC_2_Help_11 = null;
			DFDC_2_Help_12 = null;
			DFDC_2_Help_13 = null;
			DFDC_2_Help_14 = null;
			DFDC_2_Help_15 = null;
			DFDC_2_Help_16 = null;
			DFDC_2_Help_17 = null;
			DFDC_2_Help_18 = null;
			DFDC_2_Help_19 = null;
			DFDC_2_Help_20 = null;
			DFDC_2_Help_21 = null;
			DFDC_2_Help_22 = null;
			DFDC_2_Help_23 = null;
			this.Help = null;
}
	}
}
