/*
 * Wraps the "FFFGuang" component from the Slots_FFF@FFFGame FairyGUI package as an ET component,
 * holding the root component and its transition t0. Each way of creating it either builds a
 * GObject or receives one, then hands it to ComponentFactory, which wakes the wrapper through the
 * AwakeSystem below into Awake(go). Awake registers the wrapper with GObjectHelper under its
 * GObject, and that registration is how GetFromPool finds an existing wrapper. Dispose removes the
 * registration and drops the references.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFFGuangAwakeSystem : AwakeSystem<FUIFFFGuang, GObject>
	{
		public override void Awake(FUIFFFGuang self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFFGuang : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFFGuang";
		public GComponent self;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFFGuang CreateInstance() => (FUIFFFGuang) ComponentFactory.Create<FUIFFFGuang, GObject>(CreateGObject());
		public static ETTask<FUIFFFGuang> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFFGuang> tcs = new ETTaskCompletionSource<FUIFFFGuang>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFFGuang, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFFGuang Create(GObject go)
		{
			return (FUIFFFGuang) ComponentFactory.Create<FUIFFFGuang, GObject>(go);
		}
		/// <summary>
		/// Returns the wrapper already registered for go, or builds a new one; in both cases the
		/// wrapper is marked as coming from the FairyGUI pool.
		/// </summary>
		public static FUIFFFGuang GetFromPool(GObject go)
		{
			FUIFFFGuang p = GObjectHelper.Get<FUIFFFGuang>(go);
			if(p==null)
			{
				p = Create(go);
			}
			p.isFromFGUIPool = true;
			return p;
		}
		public void Awake(GObject go)
		{
			// A null GObject returns here and leaves every field null.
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
			self = null;
			t0 = null;
		}
	}
}
