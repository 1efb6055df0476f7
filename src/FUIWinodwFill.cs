/*
 * Wraps the CommonOutGame fill window that has only a content text field. Creation paths either
 * load the object from the package, synchronously or through a callback, or wrap an existing
 * GObject. Every one of them reaches Awake through ComponentFactory and the awake system. Awake
 * registers the component with GObjectHelper so that GetFromPool can find the wrapper again, and
 * Dispose removes it.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWinodwFillAwakeSystem : AwakeSystem<FUIWinodwFill, GObject> 
	{
		public override void Awake(FUIWinodwFill self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIWinodwFill : FUI
	{
		public const string UIPackageName = "CommonOutGame";
		public const string UIResName = "##WinodwFill";
		public GComponent self;
		public GTextField content;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIWinodwFill CreateInstance()
		{
			return ComponentFactory.Create<FUIWinodwFill, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIWinodwFill> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWinodwFill> tcs = new ETTaskCompletionSource<FUIWinodwFill>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWinodwFill, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIWinodwFill Create(GObject go)
		{
			return ComponentFactory.Create<FUIWinodwFill, GObject>(go, false);
		}

		public static FUIWinodwFill GetFromPool(GObject go)
		{
			// Falls back to Create only when GObjectHelper has no wrapper for go.
			FUIWinodwFill fui = GObjectHelper.Get<FUIWinodwFill>(go);
			if (fui == null)
			{
				fui = FUIWinodwFill.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			// A whitespace-only Name counts as blank and becomes the Id as text, so Id 88 gives
			// "88".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// A null from GetChild passes the cast and leaves content null.
				this.content = (FairyGUI.GTextField)com.GetChild("content");
			}
		}
		
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.content  = null;
		}
	}
}
