/*
 * Wraps the "RankItem_Gold" component of the "Rank" package and its "title" text field;
 * FUIRankSelf builds one of these for its "Gold" child.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIRankItem_GoldAwakeSystem : AwakeSystem<FUIRankItem_Gold, FairyGUI.GObject>
	{
		public override void Awake(FUIRankItem_Gold self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIRankItem_Gold : FUI
	{
		public const string UIPackageName = "Rank";
		public const string UIResName = "RankItem_Gold";
		public FairyGUI.GComponent self;
		public FairyGUI.GTextField title;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIRankItem_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUIRankItem_Gold, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIRankItem_Gold> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRankItem_Gold> tcs = new ETModel.ETTaskCompletionSource<FUIRankItem_Gold>();
			// SetResult runs inside the FairyGUI callback, so the returned task stays pending
			// until the asynchronous creation finishes.
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIRankItem_Gold, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIRankItem_Gold Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIRankItem_Gold, FairyGUI.GObject>(go);
		}

		public static FUIRankItem_Gold GetFromPool(FairyGUI.GObject go)
		{
			// GObjectHelper holds the pair that Awake registered, so calling this twice with the
			// same go returns the same wrapper rather than a new one.
			var ui = GObjectHelper.Get<FUIRankItem_Gold>(go);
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
			// Only a blank or whitespace Name is replaced; with Id 7 the name becomes "7".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				// A missing "title" child gives null, which Dispose copes with because it only
				// clears the field.
				title = (FairyGUI.GTextField)comp.GetChild("title");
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
			title = null;
		}
	}
}
