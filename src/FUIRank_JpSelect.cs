/*
 * Wraps the "Rank_JpSelect" component of the "Rank" package. It binds the "ButtonState" and
 * "SelectState" controllers, the "Btn_AllGame" and "Btn_Select" buttons, a "list" GList, and two
 * nested wrappers: FUIItem_JpRankButton_Single for "Btn_SignleGame" and FUIBtn_CloseSelect for
 * "block". FUIRank owns one instance for its "Rank_JpSelect" child. Dispose disposes only the two
 * nested wrappers and clears every other field.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIRank_JpSelectAwakeSystem : AwakeSystem<FUIRank_JpSelect, FairyGUI.GObject>
	{
		public override void Awake(FUIRank_JpSelect self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIRank_JpSelect : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "Rank_JpSelect";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller ButtonState;
		public FairyGUI.Controller SelectState;
		public FairyGUI.GButton Btn_AllGame;
		public FUIItem_JpRankButton_Single Btn_SignleGame;
		public FairyGUI.GButton Btn_Select;
		public FUIBtn_CloseSelect block;
		public FairyGUI.GList list;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIRank_JpSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIRank_JpSelect, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIRank_JpSelect> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRank_JpSelect> tcs = new ETModel.ETTaskCompletionSource<FUIRank_JpSelect>();
			// The callback may run after this method returns; the caller gets tcs.Task at once and
			// resumes when SetResult fires.
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIRank_JpSelect, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIRank_JpSelect Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRank_JpSelect, FairyGUI.GObject>(go);
		}

		public static FUIRank_JpSelect GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper registered for go, if there is one.
			var ui = GObjectHelper.Get<FUIRank_JpSelect>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				ButtonState = comp.GetController("ButtonState");
				SelectState = comp.GetController("SelectState");
				// Btn_AllGame and Btn_Select are kept as plain GButtons, unlike Btn_SignleGame,
				// which gets its own wrapper.
				Btn_AllGame = (FairyGUI.GButton)comp.GetChild("Btn_AllGame");
				Btn_SignleGame = FUIItem_JpRankButton_Single.Create(comp.GetChild("Btn_SignleGame"));
				Btn_Select = (FairyGUI.GButton)comp.GetChild("Btn_Select");
				block = FUIBtn_CloseSelect.Create(comp.GetChild("block"));
				// The list's items are not wrapped here, and Dispose only clears this reference.
				list = (FairyGUI.GList)comp.GetChild("list");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			GObjectHelper.Remove(self);
			self = null;
			ButtonState = null;
			SelectState = null;
			Btn_AllGame = null;
			// Only the two wrappers Awake created get Dispose calls; the other fields are just set
			// to null.
			Btn_SignleGame.Dispose();
			Btn_SignleGame = null;
			Btn_Select = null;
			block.Dispose();
			block = null;
			list = null;
		}
	}
}
