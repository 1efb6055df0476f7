using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUISlots_Win:FUI
	{
		public const string UIPackageName = "slots@Slots";
				
		public const string UIResName = "##Slots_Win";
		
		public GComponent self;
		public GGraph goldEffect;
		public GLoader3D BigWin1;
		public GLoader3D BigWin2;
		public GLoader3D MegaWin1;
		public GLoader3D MegaWin2;
		public GLoader3D SuperWin1;
		public GLoader3D SuperWin2;
		public GTextField WinText;
		public FUIBtn_SkipWin Btn_SkipWin;
		public Transition BigWin;
		public Transition MegaWin;
		public Transition SuperWin;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_Win CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_Win, GObject>(CreateGObject(), false);
		}
		
		public static async ETModel.ETTask<FUISlots_Win> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlots_Win> tcs = new ETTaskCompletionSource<FUISlots_Win>();
			
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUISlots_Win, GObject>(go, false)));

			return await tcs.Task;
		}

		public static FUISlots_Win Create(GObject go)
		{
			return ComponentFactory.Create<FUISlots_Win, GObject>(go, false);
		}

		public static FUISlots_Win GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUISlots_Win>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)return;

			GObject = go;
			
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
							
			var goc = go.asCom;
			if(goc != null)
			{
				goldEffect = (GGraph)goc.GetChild("goldEffect");
				BigWin1 = (GLoader3D)goc.GetChild("BigWin1");
				BigWin2 = (GLoader3D)goc.GetChild("BigWin2");
				MegaWin1 = (GLoader3D)goc.GetChild("MegaWin1");
				MegaWin2 = (GLoader3D)goc.GetChild("MegaWin2");
				SuperWin1 = (GLoader3D)goc.GetChild("SuperWin1");
				SuperWin2 = (GLoader3D)goc.GetChild("SuperWin2");
				WinText = (GTextField)goc.GetChild("WinText");
				Btn_SkipWin = FUIBtn_SkipWin.Create(goc.GetChild("Btn_SkipWin"));
				BigWin = goc.GetTransition("BigWin");
				MegaWin = goc.GetTransition("MegaWin");
				SuperWin = goc.GetTransition("SuperWin");
				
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
			this.self = null;
			goldEffect = null;
			BigWin1 = null;
			BigWin2 = null;
			MegaWin1 = null;
			MegaWin2 = null;
			SuperWin1 = null;
			SuperWin2 = null;
			WinText = null;
			Btn_SkipWin.Dispose();
			Btn_SkipWin = null;
			BigWin = null;
			MegaWin = null;
			SuperWin = null;
		}
	}
}
#if UNITY_EDITOR
namespace ETHotfix
{
    namespace H33014
    {
		public static class ThisHotfixRef
		{
		    public static global::System.Type[] HotfixRefTypes = new global::System.Type[]
		    {
			};
		}
    }
}
#endif
