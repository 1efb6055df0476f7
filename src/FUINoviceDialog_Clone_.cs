/*
 * Wraps the NoviceDialog view from the Novice package as an ET component with typed references to
 * its content text, Btn_Sure button, spine_anim 3D loader and main group. The GObject is made
 * synchronously, made through a FairyGUI callback, or taken as given, then ComponentFactory builds
 * the wrapper. The awake system passes the GObject to Awake, which binds the children. Dispose
 * unregisters the wrapper and clears the references.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUINoviceDialogAwakeSystem : AwakeSystem<FUINoviceDialog,FairyGUI.GObject>
    {
        public override void Awake(FUINoviceDialog self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUINoviceDialog : FUI
	{
		public const string UIPackageName = "Novice";
		public const string UIResName = "NoviceDialog";
		
	    public FairyGUI.GComponent self;
	    public FairyGUI.GTextField content;
	    public FairyGUI.GButton Btn_Sure;
	    public FairyGUI.GLoader3D spine_anim;
	    public FairyGUI.GGroup main;


		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUINoviceDialog CreateInstance()
		{
	        return ComponentFactory.Create<FUINoviceDialog, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUINoviceDialog> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUINoviceDialog> tcs = new ETTaskCompletionSource<FUINoviceDialog>();
			// The await returns only after FairyGUI supplies the created object through this
			// callback.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUINoviceDialog, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUINoviceDialog Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUINoviceDialog, FairyGUI.GObject>(go);
		}

		public static FUINoviceDialog GetFromPool(FairyGUI.GObject go)
		{
			// GObjectHelper maps a GObject to the wrapper registered in Awake, so an existing
			// wrapper is reused instead of duplicated.
			FUINoviceDialog fui = GObjectHelper.Get<FUINoviceDialog>(go);
			if(fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			// Returning on null skips registration and leaves all references null.
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            // go must derive from GComponent, or InvalidCastException is thrown.
            self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				this.content = (FairyGUI.GTextField)com.GetChild("content");
				this.Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
				this.spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
				this.main = (FairyGUI.GGroup)com.GetChild("main");
			}
		}
		
		public override void Dispose()
		{
            // Only the first call proceeds; the guard limits unregistering and clearing to a
            // single pass.
            if (this.IsDisposed) return;
			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            this.content = null;
			this.Btn_Sure = null;
			this.spine_anim = null;
			this.main = null;
        }
	}
}
