/*
 * Wraps the "FFF_Fa_Copy" component, exposing three movie clips (anim, anim1 and anim2) and its
 * transition t0. Awake registers the wrapper with GObjectHelper and then looks these up by name on
 * the component. Dispose unregisters the wrapper and clears the four references; it disposes none
 * of them.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFF_Fa_CopyAwakeSystem : AwakeSystem<FUIFFF_Fa_Copy, GObject>
	{
		public override void Awake(FUIFFF_Fa_Copy self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFF_Fa_Copy : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_Fa_Copy";
		public GComponent self;
		public GMovieClip anim;
		public GMovieClip anim1;
		public GMovieClip anim2;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFF_Fa_Copy CreateInstance() => (FUIFFF_Fa_Copy) ComponentFactory.Create<FUIFFF_Fa_Copy, GObject>(CreateGObject());
		/// <summary>
		/// Only this creator is asynchronous; the others return a finished wrapper at once.
		/// </summary>
		public static ETTask<FUIFFF_Fa_Copy> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_Fa_Copy> tcs = new ETTaskCompletionSource<FUIFFF_Fa_Copy>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFF_Fa_Copy, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFF_Fa_Copy Create(GObject go)
		{
			return (FUIFFF_Fa_Copy) ComponentFactory.Create<FUIFFF_Fa_Copy, GObject>(go);
		}
		public static FUIFFF_Fa_Copy GetFromPool(GObject go)
		{
			FUIFFF_Fa_Copy p = GObjectHelper.Get<FUIFFF_Fa_Copy>(go);
			if(p==null)
			{
				p = Create(go);
			}
			p.isFromFGUIPool = true;
			return p;
		}
		public void Awake(GObject go)
		{
			if(go==null) return;
			this.GObject = go;
			
			// 若没有设定 Name，则使用 Id 作为 Name
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
			
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// The casts require each named child to be a GMovieClip; a child of another type
				// throws InvalidCastException.
				anim = (GMovieClip)com.GetChild("anim");
				anim1 = (GMovieClip)com.GetChild("anim1");
				anim2 = (GMovieClip)com.GetChild("anim2");
				t0 = com.GetTransition("t0");
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			// The GObjectHelper entry is already removed at this point, so GetFromPool for the
			// same GObject no longer finds this wrapper and creates a fresh one.
			self = null;
			anim = null;
			anim1 = null;
			anim2 = null;
			t0 = null;
		}
	}
}
