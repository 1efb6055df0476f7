/*
 * Wraps the SweetBonanza_TopInfo component, with typed references to its icon loader, background
 * image, Gold and Rate text fields, Win group, two nested FlyRate wrappers and seven transitions.
 * The factory's GObject reaches Awake through the AwakeSystem. Awake registers the wrapper with
 * GObjectHelper, casts each child to its expected type and builds the nested wrappers. Dispose
 * unregisters, disposes the two FlyRate wrappers it created and only nulls the rest.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanza_TopInfoAwakeSystem : AwakeSystem<FUISweetBonanza_TopInfo, GObject>
	{
		public override void Awake(FUISweetBonanza_TopInfo self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanza_TopInfo : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_TopInfo";

		public GComponent self;
		public FairyGUI.GLoader icon;
		public FairyGUI.GImage bg;
		public FairyGUI.GTextField Gold;
		public GTextField Rate;
		public GGroup Win;
		public FUIItem_SweetBonanza_FlyRate FlyRate;
		public FUIItem_SweetBonanza_FlyRate FlyRate_Pos;
		/// <summary>
		/// Holds the transition named Win. The field is Win_2 because the field Win already holds
		/// the group child of that name.
		/// </summary>
		public FairyGUI.Transition Win_2;
		public FairyGUI.Transition Normal;
		public FairyGUI.Transition RateBig;
		public FairyGUI.Transition ScoreBig;
		public FairyGUI.Transition RateFly;
		public FairyGUI.Transition Win_Reverse;
		public FairyGUI.Transition Normal_Reverse;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_TopInfo CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_TopInfo, GObject>(FUISweetBonanza_TopInfo.CreateGObject());
		}
		
		/// <summary>
		/// Completes when the package callback fires, and until then the returned task stays
		/// pending.
		/// </summary>
		public static async ETTask<FUISweetBonanza_TopInfo> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_TopInfo> tcs = new ETTaskCompletionSource<FUISweetBonanza_TopInfo>();
			FUISweetBonanza_TopInfo.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_TopInfo, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_TopInfo Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_TopInfo, GObject>(go);
		}

		public static FUISweetBonanza_TopInfo GetFromPool(GObject go)
		{
			FUISweetBonanza_TopInfo ui = GObjectHelper.Get<FUISweetBonanza_TopInfo>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// A null go leaves every field null and skips registration.
		/// </summary>
		public void Awake(GObject go)
		{
            if (go == null)
            {
                return;
            }

			this.GObject = go;

			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// Each cast throws InvalidCastException if the named child has a different type,
				// while a null child casts to null without error.
				this.icon = (GLoader)goc.GetChild("icon");
				this.bg = (GImage)goc.GetChild("bg");
				this.Gold = (GTextField)goc.GetChild("Gold");
				this.Rate = (GTextField)goc.GetChild("Rate");
				this.Win = (GGroup)goc.GetChild("Win");
				// FlyRate and FlyRate_Pos are separate wrappers of the same type over two
				// different children.
				this.FlyRate = FUIItem_SweetBonanza_FlyRate.Create(goc.GetChild("FlyRate"));
				this.FlyRate_Pos = FUIItem_SweetBonanza_FlyRate.Create(goc.GetChild("FlyRate_Pos"));
				this.Win_2 = goc.GetTransition("Win");
				this.Normal = goc.GetTransition("Normal");
				this.RateBig = goc.GetTransition("RateBig");
				this.ScoreBig = goc.GetTransition("ScoreBig");
				this.RateFly = goc.GetTransition("RateFly");
				this.Win_Reverse = goc.GetTransition("Win_Reverse");
				this.Normal_Reverse = goc.GetTransition("Normal_Reverse");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Only the FlyRate wrappers are disposed, since this wrapper created them. The child
			// objects and transitions are just dereferenced.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.icon = null;
			this.bg = null;
			this.Gold = null;
			this.Rate = null;
			this.Win = null;
			this.FlyRate.Dispose();
			this.FlyRate = null;
			this.FlyRate_Pos.Dispose();
			this.FlyRate_Pos = null;
			this.Win_2 = null;
			this.Normal = null;
			this.RateBig = null;
			this.ScoreBig = null;
			this.RateFly = null;
			this.Win_Reverse = null;
			this.Normal_Reverse = null;
		}
	}
}
