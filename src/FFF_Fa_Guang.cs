/*
 * Wraps "FFF_Fa_Guang", exposing one movie clip, anim, and two transitions, t0 and t2. A GObject,
 * either made by the package or passed in, goes through ComponentFactory to Awake(go). Awake sets
 * GObject, a Name, the self reference and the GObjectHelper entry before looking up these
 * children.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFF_Fa_GuangAwakeSystem : AwakeSystem<FUIFFF_Fa_Guang, GObject>
	{
		public override void Awake(FUIFFF_Fa_Guang self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFF_Fa_Guang : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_Fa_Guang";
		public GComponent self;
		public GMovieClip anim;
		public Transition t0;
		public Transition t2;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFF_Fa_Guang CreateInstance() => (FUIFFF_Fa_Guang) ComponentFactory.Create<FUIFFF_Fa_Guang, GObject>(CreateGObject());
		public static ETTask<FUIFFF_Fa_Guang> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_Fa_Guang> tcs = new ETTaskCompletionSource<FUIFFF_Fa_Guang>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFF_Fa_Guang, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFF_Fa_Guang Create(GObject go)
		{
			return (FUIFFF_Fa_Guang) ComponentFactory.Create<FUIFFF_Fa_Guang, GObject>(go);
		}
		public static FUIFFF_Fa_Guang GetFromPool(GObject go)
		{
			FUIFFF_Fa_Guang p = GObjectHelper.Get<FUIFFF_Fa_Guang>(go);
			if(p==null)
			{
				// Create goes through ComponentFactory, so the new wrapper has already been woken
				// with go when it is marked as pooled.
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
				anim = (GMovieClip)com.GetChild("anim");
				// Transitions are only looked up by name and held here; this class never plays
				// them.
				t0 = com.GetTransition("t0");
				t2 = com.GetTransition("t2");
			}
		}
		public override void Dispose()
		{
			// The IsDisposed check makes a second Dispose a no-op, so the GObjectHelper entry is
			// removed only once.
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			self = null;
			anim = null;
			t0 = null;
			t2 = null;
		}
	}
}
