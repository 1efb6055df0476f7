/*
 * Wraps the NoviceGuide view from the Novice package as an ET component holding its spine_anim 3D
 * loader, tip_Text field and guide group. The factories produce or accept a GObject and hand it to
 * ComponentFactory, and the awake system forwards it to Awake. Awake registers the wrapper with
 * GObjectHelper and looks up the children by name. Dispose undoes that registration and clears the
 * references.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUINoviceGuideAwakeSystem : AwakeSystem<FUINoviceGuide,FairyGUI.GObject>
    {
        public override void Awake(FUINoviceGuide self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUINoviceGuide : FUI
	{
		public const string UIPackageName = "Novice";
		public const string UIResName = "NoviceGuide";
		
	    public FairyGUI.GComponent self;
	    public FairyGUI.GLoader3D spine_anim;
	    public FairyGUI.GTextField tip_Text;
	    public FairyGUI.GGroup guide;


		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUINoviceGuide CreateInstance()
		{
	        return ComponentFactory.Create<FUINoviceGuide, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUINoviceGuide> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUINoviceGuide> tcs = new ETTaskCompletionSource<FUINoviceGuide>();
			// The task completes only when FairyGUI delivers the object to this callback.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUINoviceGuide, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUINoviceGuide Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUINoviceGuide, FairyGUI.GObject>(go);
		}

		public static FUINoviceGuide GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper registered for go if there is one, otherwise creates one;
			// isFromFGUIPool is set either way.
			FUINoviceGuide fui = GObjectHelper.Get<FUINoviceGuide>(go);
			if(fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			// A blank name falls back to the Id as text, e.g. Id 7 becomes "7".
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				this.spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
				this.tip_Text = (FairyGUI.GTextField)com.GetChild("tip_Text");
				this.guide = (FairyGUI.GGroup)com.GetChild("guide");
			}
		}
		
		public override void Dispose()
		{
            if (this.IsDisposed) return;
			base.Dispose();
            // Unregistering stops GetFromPool from finding this disposed wrapper for the same
            // GObject.
            GObjectHelper.Remove(self);
            self = null;
            this.spine_anim = null;
			this.tip_Text = null;
			this.guide = null;
        }
	}
}
