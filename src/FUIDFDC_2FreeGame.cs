/*
 * Wraps the DFDC_2FreeGame component in an ET entity that exposes a times text field and two
 * transitions, t1 and t2. ComponentFactory builds new instances and routes the GObject through the
 * AwakeSystem into Awake. Awake binds the object, registers it with GObjectHelper and resolves the
 * three children by name. Dispose unregisters the object and nulls every cached reference, so the
 * wrapper holds no FairyGUI objects afterwards.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2FreeGameAwakeSystem : AwakeSystem<FUIDFDC_2FreeGame,GObject>
	{
	    /// <summary>
	    /// Receives the same GObject that was passed to ComponentFactory.Create.
	    /// </summary>
	    public override void Awake(FUIDFDC_2FreeGame self,GObject go)
	    {
	        self.Awake(go);
	    }
	}

	public sealed class FUIDFDC_2FreeGame :FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2FreeGame";
		
		public FairyGUI.GComponent self;
		
		public FairyGUI.GTextField times;
		
		public FairyGUI.Transition t1;
		
		public FairyGUI.Transition t2;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIDFDC_2FreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2FreeGame,GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The synchronous variant blocks on UIPackage.CreateObject, while this one yields until
		/// the package callback delivers the object.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2FreeGame> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2FreeGame> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2FreeGame>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIDFDC_2FreeGame,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2FreeGame Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2FreeGame, GObject>(go);	
		}
		
		public static FUIDFDC_2FreeGame GetFromPool(FairyGUI.GObject go)
		{
			// On a hit the existing wrapper is returned as is, without another Awake.
			FUIDFDC_2FreeGame fui = GObjectHelper.Get<FUIDFDC_2FreeGame>(go);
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
            			// Whitespace-only names count as blank, so " " is also replaced by the Id
            			// string.
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			// The object must be a GComponent for this cast to succeed.
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				// A missing child makes GetChild return null, and the cast passes that
            				// null through; a child that exists but is not a text field throws
            				// instead.
            				this.times = (GTextField)com.GetChild("times");
            				// Both transitions stay null if the component does not define them.
            				this.t1 = com.GetTransition("t1");
            				this.t2 = com.GetTransition("t2");
            			}
	    }

		public override void Dispose()
		{
			// The guard makes repeat calls harmless because the fields are not touched again.
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.times = null;
			this.t1 = null;
			this.t2 = null;
}
	}
}
