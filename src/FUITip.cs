/*
 * Builds the Tip view from the Tip package, made of five tip slots and the TipItems group that
 * holds them. Awake wraps each slot as its own FUIItem_Tip component, so this wrapper owns five
 * child components. Dispose disposes each child after removing its own GObjectHelper binding.
 * Creation and pooling follow the same GObjectHelper lookup as the other wrappers.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITipAwakeSystem : AwakeSystem<FUITip, GObject>
	{
		public override void Awake(FUITip self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUITip: FUI
	{
		public const string UIPackageName = "Tip";
		public const string UIResName = "Tip";

		public GComponent self;
		public FUIItem_Tip tip_1;
		public FUIItem_Tip tip_2;
		public FUIItem_Tip tip_3;
		public FUIItem_Tip tip_4;
		public FUIItem_Tip tip_5;
		public GGroup TipItems;
		private static GObject CreateGObject()
		{
			// The literals match UIPackageName and UIResName.
			return UIPackage.CreateObject("Tip", "Tip");
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync("Tip", "Tip", result);
		}


		public static FUITip CreateInstance()
		{
			return ComponentFactory.Create<FUITip, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUITip> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUITip> tcs = new ETModel.ETTaskCompletionSource<FUITip>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUITip, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUITip Create(GObject go)
		{
			return ComponentFactory.Create<FUITip, GObject>(go);
		}

		public static FUITip GetFromPool(GObject go)
		{
			// Only the outer view is looked up here; the five child wrappers are built again by
			// Awake when a new wrapper is created.
			FUITip ui = GObjectHelper.Get<FUITip>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
            
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// If a slot is missing, Create gets null; FUIItem_Tip.Awake then returns early and
				// leaves that child's fields null.
				tip_1 = FUIItem_Tip.Create(com.GetChild("tip_1"));
				tip_2 = FUIItem_Tip.Create(com.GetChild("tip_2"));
				tip_3 = FUIItem_Tip.Create(com.GetChild("tip_3"));
				tip_4 = FUIItem_Tip.Create(com.GetChild("tip_4"));
				tip_5 = FUIItem_Tip.Create(com.GetChild("tip_5"));
				TipItems = (GGroup)com.GetChild("TipItems");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			// The children are disposed here because this wrapper created them in Awake.
			tip_1.Dispose();
			tip_1 = null;
			tip_2.Dispose();
			tip_2 = null;
			tip_3.Dispose();
			tip_3 = null;
			tip_4.Dispose();
			tip_4 = null;
			tip_5.Dispose();
			tip_5 = null;
			TipItems = null;
		}
	}
}
