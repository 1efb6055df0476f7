/*
 * Wraps the "FFF_FreeGameWin" component: a 3D loader named anim, a text field named freeWinText,
 * and transitions t0 and t1. Creation by the package, by async callback, by direct wrap or by pool
 * lookup all reach Awake(go) through ComponentFactory and this file's AwakeSystem. Awake registers
 * the wrapper with GObjectHelper before reading the children. Dispose removes that registration
 * and clears the references.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// Marked with [ObjectSystem] so the framework picks it up; its Awake just forwards the GObject
	/// to the component's own Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_FreeGameWinAwakeSystem : AwakeSystem<FUIFFF_FreeGameWin, GObject>
	{
		public override void Awake(FUIFFF_FreeGameWin self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFF_FreeGameWin : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_FreeGameWin";
		public GComponent self;
		public GLoader3D anim;
		public GTextField freeWinText;
		public Transition t0;
		public Transition t1;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFF_FreeGameWin CreateInstance() => (FUIFFF_FreeGameWin) ComponentFactory.Create<FUIFFF_FreeGameWin, GObject>(CreateGObject());
		public static ETTask<FUIFFF_FreeGameWin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_FreeGameWin> tcs = new ETTaskCompletionSource<FUIFFF_FreeGameWin>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFF_FreeGameWin, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFF_FreeGameWin Create(GObject go)
		{
			return (FUIFFF_FreeGameWin) ComponentFactory.Create<FUIFFF_FreeGameWin, GObject>(go);
		}
		/// <summary>
		/// Whether or not a wrapper already exists for go, the returned one has isFromFGUIPool set
		/// to true.
		/// </summary>
		public static FUIFFF_FreeGameWin GetFromPool(GObject go)
		{
			FUIFFF_FreeGameWin p = GObjectHelper.Get<FUIFFF_FreeGameWin>(go);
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
				// anim must be a GLoader3D and freeWinText a GTextField; a child of another type
				// throws InvalidCastException.
				anim = (GLoader3D)com.GetChild("anim");
				freeWinText = (GTextField)com.GetChild("freeWinText");
				t0 = com.GetTransition("t0");
				t1 = com.GetTransition("t1");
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
			self = null;
			anim = null;
			freeWinText = null;
			t0 = null;
			t1 = null;
		}
	}
}
