/*
 * Wraps the DFDC_2Help component, which nests two other wrappers: a FUIWindow_Help for the
 * BaseWindow child and a FUIDFDC_2Help_Content for the help child. Awake binds the outer object
 * and creates each nested wrapper from its named child through that type's own Create. This
 * wrapper owns both nested wrappers, so Dispose disposes them before dropping the references.
 */
using System;
using FairyGUI;
using DG.Tweening;
using UnityEngine;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_2HelpAwakeSystem : AwakeSystem<FUIDFDC_2Help,GObject>
	{
	    /// <summary>
	    /// Passes the factory's GObject into Awake, which then builds the nested wrappers.
	    /// </summary>
	    public override void Awake(FUIDFDC_2Help self,GObject go)
	    {
	        self.Awake(go);
	    }
	}

	public sealed class FUIDFDC_2Help :FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2Help";
		
		public FairyGUI.GComponent self;
		
		public FUIWindow_Help BaseWindow;
		
		public FUIDFDC_2Help_Content help;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		 
		public static FUIDFDC_2Help CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2Help,GObject>(CreateGObject());
		}
		
		public static async ETModel.ETTask<FUIDFDC_2Help> CreateInstanceAsync(Entity domain)
		{
			// The callback builds the outer wrapper, whose Awake creates the nested wrappers
			// before tcs completes.
			ETModel.ETTaskCompletionSource<FUIDFDC_2Help> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2Help>();
			CreateGObjectAsync((go) =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIDFDC_2Help,GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2Help Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2Help, GObject>(go);	
		}
		
		public static FUIDFDC_2Help GetFromPool(FairyGUI.GObject go)
		{
			// A lookup hit returns the existing wrapper together with the nested wrappers it
			// already holds.
			FUIDFDC_2Help fui = GObjectHelper.Get<FUIDFDC_2Help>(go);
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
            			// An empty Name is replaced by the Id text, so Id 8 gives "8".
            			if (string.IsNullOrWhiteSpace(this.Name))
            			{
            				this.Name = this.Id.ToString();
            			}
            			// The cast throws for an object that is not a GComponent.
            			this.self = (GComponent)go;
            			GObjectHelper.Add(this.self, this);

            
            			var com = go.asCom;
            			if (com != null)
            			{
            				// Each child gets a separate entity with its own Awake and
            				// GObjectHelper link, rather than a plain field reference.
            				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
            				this.help = FUIDFDC_2Help_Content.Create(com.GetChild("help"));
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
			// Disposing each child wrapper runs its own teardown, including its GObjectHelper
			// removal, before the field is cleared.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
}
	}
}
