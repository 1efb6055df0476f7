/*
 * Wraps the "FFF_Center" component. It holds the Bg controller, a MainScroll child wrapped as
 * FUIFFF_SlotsScroll, and six groups (Fa_Copy_1, Fa_Copy, Fa_Guang, Line, left_lamps, right_lamps)
 * kept as plain GGroup references. Awake fills these after registering the wrapper with
 * GObjectHelper. Dispose disposes only MainScroll, the one child with its own wrapper; the groups
 * are just nulled.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFF_CenterAwakeSystem : AwakeSystem<FUIFFF_Center, GObject>
	{
		public override void Awake(FUIFFF_Center self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFF_Center : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_Center";
		public GComponent self;
		public Controller Bg;
		public FUIFFF_SlotsScroll MainScroll;
		public GGroup Fa_Copy_1;
		public GGroup Fa_Copy;
		public GGroup Fa_Guang;
		public GGroup Line;
		public GGroup left_lamps;
		public GGroup right_lamps;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFF_Center CreateInstance() => (FUIFFF_Center) ComponentFactory.Create<FUIFFF_Center, GObject>(CreateGObject());
		public static ETTask<FUIFFF_Center> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_Center> tcs = new ETTaskCompletionSource<FUIFFF_Center>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFF_Center, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFF_Center Create(GObject go)
		{
			return (FUIFFF_Center) ComponentFactory.Create<FUIFFF_Center, GObject>(go);
		}
		public static FUIFFF_Center GetFromPool(GObject go)
		{
			// GObjectHelper maps a GObject to the wrapper registered for it in Awake, so a hit
			// reuses that wrapper instead of creating a second one.
			FUIFFF_Center p = GObjectHelper.Get<FUIFFF_Center>(go);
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
			// The GObject is stored before the Name fallback and the cast, so it stays set even if
			// the cast fails.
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
				Bg = com.GetController("Bg");
				MainScroll = FUIFFF_SlotsScroll.Create(com.GetChild("MainScroll"));
				// Each child named here must be a group in the package; the cast throws
				// InvalidCastException if the child is of another type.
				Fa_Copy_1 = (GGroup)com.GetChild("Fa_Copy_1");
				Fa_Copy = (GGroup)com.GetChild("Fa_Copy");
				Fa_Guang = (GGroup)com.GetChild("Fa_Guang");
				Line = (GGroup)com.GetChild("Line");
				left_lamps = (GGroup)com.GetChild("left_lamps");
				right_lamps = (GGroup)com.GetChild("right_lamps");
			}
		}
		public override void Dispose()
		{
			// Repeat calls return here, so MainScroll and the GObjectHelper entry are released
			// only once.
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			self = null;
			Bg = null;
			MainScroll.Dispose();
			MainScroll = null;
			Fa_Copy_1 = null;
			Fa_Copy = null;
			Fa_Guang = null;
			Line = null;
			left_lamps = null;
			right_lamps = null;
		}
	}
}
