/*
 * Wraps the DFDC_2Aperture component of the Slots_DFDC_2 package in an ET entity and caches its
 * state controller. Every new instance is built by ComponentFactory with the GObject as the awake
 * argument. The AwakeSystem passes that object to Awake, which binds it, links it to this wrapper
 * through GObjectHelper and looks up the controller. Dispose removes the link and drops the cached
 * references.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2ApertureAwakeSystem : AwakeSystem<FUIDFDC_2Aperture,GObject>
	{
	    /// <summary>
	    /// Runs inside ComponentFactory.Create, so the fields are bound before the factory returns
	    /// the instance.
	    /// </summary>
	    public override void Awake(FUIDFDC_2Aperture self,GObject go)
	    {
	        self.Awake(go);
	    }
	}

	public sealed class FUIDFDC_2Aperture :FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2Aperture";
		
		public FairyGUI.GComponent self;
		
		public FairyGUI.Controller state;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIDFDC_2Aperture CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2Aperture,GObject>(CreateGObject());
		}
		
		/// <summary>
		/// Turns FairyGUI's callback-based loading into an awaitable task: once the object is
		/// built, the callback wraps it and completes tcs, which resumes the caller.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2Aperture> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2Aperture> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2Aperture>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIDFDC_2Aperture,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2Aperture Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2Aperture, GObject>(go);	
		}
		
		public static FUIDFDC_2Aperture GetFromPool(FairyGUI.GObject go)
		{
			// Looks up the wrapper that Awake linked to go, and builds a new one only when none is
			// found.
			FUIDFDC_2Aperture fui = GObjectHelper.Get<FUIDFDC_2Aperture>(go);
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
            			// A blank Name falls back to the entity Id, so Id 1001 gives the Name
            			// "1001".
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			// The explicit cast throws InvalidCastException unless go is a GComponent.
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				this.state = com.GetController("state");
            			}
	    }

		public override void Dispose()
		{
			// A second Dispose call returns here instead of repeating the teardown.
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
}
