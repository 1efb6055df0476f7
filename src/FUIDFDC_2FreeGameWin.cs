/*
 * Wraps the DFDC_2FreeGameWin component in an ET entity with a cached freeWinText field and t0
 * transition. New instances come from ComponentFactory, whose awake pass reaches Awake through the
 * AwakeSystem. Awake binds the GObject, pairs it with this wrapper in GObjectHelper and resolves
 * both children by name. Dispose breaks that pairing and releases the references.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2FreeGameWinAwakeSystem : AwakeSystem<FUIDFDC_2FreeGameWin,GObject>
	{
	    /// <summary>
	    /// Forwards the awake argument so that construction and binding happen in a single factory
	    /// call.
	    /// </summary>
	    public override void Awake(FUIDFDC_2FreeGameWin self,GObject go)
	    {
	        self.Awake(go);
	    }
	}

	public sealed class FUIDFDC_2FreeGameWin :FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2FreeGameWin";
		
		public FairyGUI.GComponent self;
		
		public FairyGUI.GTextField freeWinText;
		
		public FairyGUI.Transition t0;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIDFDC_2FreeGameWin CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2FreeGameWin,GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2FreeGameWin> CreateInstanceAsync(Entity domain)
		{
			// The completion source is resolved from inside the FairyGUI callback, which is the
			// only place the wrapper is created on this path.
			ETModel.ETTaskCompletionSource<FUIDFDC_2FreeGameWin> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2FreeGameWin>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIDFDC_2FreeGameWin,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2FreeGameWin Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2FreeGameWin, GObject>(go);	
		}
		
		public static FUIDFDC_2FreeGameWin GetFromPool(FairyGUI.GObject go)
		{
			// Prefers the wrapper already paired with go, so one GObject maps to one wrapper. A
			// new one is created only when the lookup fails.
			FUIDFDC_2FreeGameWin fui = GObjectHelper.Get<FUIDFDC_2FreeGameWin>(go);
			if (fui == null)
			{
				fui=Create(go);
			}
			fui.isFromFGUIPool = true;//来自FGUI对象池创建的
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
					// A null object leaves the wrapper unbound, with GObject, self and all
					// children unset.
					if (go == null)
            			{
            				return;
            			}
            
            			this.GObject = go;
            			// For example, an entity with Id 42 and an empty Name becomes "42".
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				// A null from GetChild survives the cast, but a child of a different
            				// type raises InvalidCastException.
            				this.freeWinText = (GTextField)com.GetChild("freeWinText");
            				this.t0 = com.GetTransition("t0");
            			}
	    }

		public override void Dispose()
		{
			// Returns early on an already disposed wrapper, so the helper removal runs at most
			// once per dispose cycle.
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			// Unpairs the object so later GetFromPool calls on it no longer find this wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.freeWinText = null;
			this.t0 = null;
}
	}
}
