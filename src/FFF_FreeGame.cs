/*
 * Wraps the "FFF_FreeGame" component: a text field named times, a 3D loader named spin_anim, and
 * transitions t1 and t2. The usual creation paths end in Awake(go), which registers the wrapper
 * with GObjectHelper and looks these children up by name. Dispose undoes the registration and
 * clears all four references without disposing them.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFF_FreeGameAwakeSystem : AwakeSystem<FUIFFF_FreeGame, GObject>
	{
		public override void Awake(FUIFFF_FreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFF_FreeGame : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_FreeGame";
		public GComponent self;
		public GTextField times;
		public GLoader3D spin_anim;
		public Transition t1;
		public Transition t2;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFF_FreeGame CreateInstance() => (FUIFFF_FreeGame) ComponentFactory.Create<FUIFFF_FreeGame, GObject>(CreateGObject());
		public static ETTask<FUIFFF_FreeGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_FreeGame> tcs = new ETTaskCompletionSource<FUIFFF_FreeGame>();
			CreateGObjectAsync(go =>
			{
			 	// The awaiting caller receives the wrapper only after the package has created the
			 	// object and this callback has run.
			 	tcs.SetResult(ComponentFactory.Create<FUIFFF_FreeGame, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFF_FreeGame Create(GObject go)
		{
			return (FUIFFF_FreeGame) ComponentFactory.Create<FUIFFF_FreeGame, GObject>(go);
		}
		public static FUIFFF_FreeGame GetFromPool(GObject go)
		{
			FUIFFF_FreeGame p = GObjectHelper.Get<FUIFFF_FreeGame>(go);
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
                // Name falls back to the entity Id as text; for example, Id 1024 gives Name
                // "1024".
                Name = Id.ToString();
            }
			
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// times must be a GTextField and spin_anim a GLoader3D in the package; a
				// mismatched type throws InvalidCastException during Awake.
				times = (GTextField)com.GetChild("times");
				spin_anim = (GLoader3D)com.GetChild("spin_anim");
				t1 = com.GetTransition("t1");
				t2 = com.GetTransition("t2");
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
			times = null;
			spin_anim = null;
			t1 = null;
			t2 = null;
		}
	}
}
