/*
 * Wraps the Card_Mahjong_4 FairyGUI component in an ET entity that exposes its two GImage
 * children, icon and mask. CreateInstance, CreateInstanceAsync and Create each end in
 * ComponentFactory.Create, whose Awake system calls Awake with the GObject. The fields are usable
 * only after Awake has run. The GObjectHelper entry that Awake adds is what GetFromPool later
 * looks up and what Dispose removes.
 */
using System.Numerics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using ETModel;
using DG.Tweening;
using FairyGUI;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Vector4 = UnityEngine.Vector4;
using Quaternion = UnityEngine.Quaternion;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_4AwakeSystem : AwakeSystem<FUICard_Mahjong_4, GObject>
	{
		public override void Awake(FUICard_Mahjong_4 self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICard_Mahjong_4 : FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Card_Mahjong_4";

		public GComponent self;
		public GImage icon;
		public GImage mask;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUICard_Mahjong_4 CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_4, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUICard_Mahjong_4> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_4> tcs = new ETTaskCompletionSource<FUICard_Mahjong_4>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_4, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUICard_Mahjong_4 Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_4, GObject>(go);
		}

		public static FUICard_Mahjong_4 GetFromPool(GObject go)
		{
			// Returns the wrapper that Awake registered for this GObject, if there is one, so
			// repeated calls on the same object share one entity.
			FUICard_Mahjong_4 viewComponent = GObjectHelper.Get<FUICard_Mahjong_4>(go);
			if (viewComponent == null)
			{
				viewComponent = Create(go);
			}
			viewComponent.isFromFGUIPool = true;
			return viewComponent;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// This is an explicit cast, so a child named icon of another type throws, while a
				// missing child leaves icon null.
				icon = (FairyGUI.GImage)com.GetChild("icon");
				mask = (FairyGUI.GImage)com.GetChild("mask");
			}

		}

		public override void Dispose()
		{
			if(this.IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			mask = null;
		}

	}
}
