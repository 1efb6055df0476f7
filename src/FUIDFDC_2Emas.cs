/*
 * Wraps the DFDC_2Emas component in an ET entity and keeps its c1 controller. ComponentFactory
 * creates each new instance and hands the GObject to the AwakeSystem, which forwards it to Awake.
 * Awake binds the object, links it to this wrapper in GObjectHelper and fetches the controller.
 * Dispose unlinks the object and clears both references.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2EmasAwakeSystem : AwakeSystem<FUIDFDC_2Emas,GObject>
	{
	    /// <summary>
	    /// Forwarding keeps all binding logic in the instance's Awake, which the factory reaches
	    /// through this system.
	    /// </summary>
	    public override void Awake(FUIDFDC_2Emas self,GObject go)
	    {
	        self.Awake(go);
	    }
	}

	public sealed class FUIDFDC_2Emas :FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2Emas";
		
		public FairyGUI.GComponent self;
		
		public FairyGUI.Controller c1;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIDFDC_2Emas CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2Emas,GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The task completes only when FairyGUI invokes the callback, and the entity is created
		/// inside that callback.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2Emas> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2Emas> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2Emas>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIDFDC_2Emas,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2Emas Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2Emas, GObject>(go);	
		}
		
		public static FUIDFDC_2Emas GetFromPool(FairyGUI.GObject go)
		{
			// GObjectHelper.Get is the lookup side of the Add in Awake and the Remove in Dispose.
			FUIDFDC_2Emas fui = GObjectHelper.Get<FUIDFDC_2Emas>(go);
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
            			// Entities created without a name get their Id as text, for example "57"
            			// for Id 57.
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			// The cast requires a GComponent and throws for any other GObject.
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				// FairyGUI returns null for a controller name that is not on the
            				// component, which leaves c1 null.
            				this.c1 = com.GetController("c1");
            			}
	    }

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			// Runs after base.Dispose, so the GObjectHelper link outlives the base teardown only
			// briefly.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.c1 = null;
}
	}
}
