/*
 * Wraps the guang component of the Slots_DFDC package in an ET entity and caches its t0
 * transition. New instances are made by ComponentFactory with the GObject as the awake argument.
 * Awake binds that object, links it to this wrapper in GObjectHelper and looks up t0. Dispose
 * unlinks the object and clears the references.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	public sealed class FUIguang :FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "guang";
		
		public FairyGUI.GComponent self;
		
		public FairyGUI.Transition t0;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIguang CreateInstance()
		{
			return ComponentFactory.Create<FUIguang,GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIguang> CreateInstanceAsync(Entity domain)
		{
			// The awaited task resolves when FairyGUI's callback delivers the object and the
			// entity has been created from it.
			ETModel.ETTaskCompletionSource<FUIguang> tcs = new ETModel.ETTaskCompletionSource<FUIguang>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIguang,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIguang Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIguang, GObject>(go);	
		}
		
		public static FUIguang GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper already linked to go when there is one. Otherwise it creates a
			// new one.
			FUIguang fui = GObjectHelper.Get<FUIguang>(go);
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
            			// A name of only whitespace also counts as blank and is replaced, so Id 7
            			// gives "7".
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			// This cast makes a GComponent a precondition of Awake.
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				// Left null when the component defines no t0 transition.
            				this.t0 = com.GetTransition("t0");
            			}
	    }

		public override void Dispose()
		{
			// Further calls after the first disposal return here.
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.t0 = null;
		}
	}
}
