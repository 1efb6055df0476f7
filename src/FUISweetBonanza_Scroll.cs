/*
 * Wraps the SweetBonanza_Scroll component and six nested column wrappers, one for each child named
 * cloumn_1 to cloumn_6. Every creation path, whether synchronous, asynchronous, from a given
 * GObject or from the pool, ends in ComponentFactory.Create with the GObject as its awake
 * argument, for Awake to bind. Awake registers this wrapper with GObjectHelper and then builds the
 * columns. Dispose removes that registration and disposes the columns this wrapper created.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUISweetBonanza_Scroll : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_Scroll";

		public GComponent self;
		public FUISweetBonanza_ScrollColumn cloumn_1;
		public FUISweetBonanza_ScrollColumn cloumn_2;
		public FUISweetBonanza_ScrollColumn cloumn_3;
		public FUISweetBonanza_ScrollColumn cloumn_4;
		public FUISweetBonanza_ScrollColumn cloumn_5;
		public FUISweetBonanza_ScrollColumn cloumn_6;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_Scroll, GObject>(FUISweetBonanza_Scroll.CreateGObject());
		}
		
		/// <summary>
		/// The callback resolves the completion source once the package object exists, so the await
		/// resumes only after the wrapper has been built from it.
		/// </summary>
		public static async ETTask<FUISweetBonanza_Scroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_Scroll> tcs = new ETTaskCompletionSource<FUISweetBonanza_Scroll>();
			FUISweetBonanza_Scroll.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Scroll, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_Scroll, GObject>(go);
		}

		/// <summary>
		/// Reuses the wrapper that Awake registered for go and creates one only when none is found.
		/// Either way it sets isFromFGUIPool.
		/// </summary>
		public static FUISweetBonanza_Scroll GetFromPool(GObject go)
		{
			FUISweetBonanza_Scroll ui = GObjectHelper.Get<FUISweetBonanza_Scroll>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// A null go returns before anything is set, which leaves every field null. The hard cast
		/// below throws if go is not a GComponent.
		/// </summary>
		public void Awake(GObject go)
		{
            if (go == null)
            {
                return;
            }

			this.GObject = go;

			// A blank or whitespace name falls back to the entity Id as text, so Id 1024 gives
			// "1024".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			this.self = (GComponent)go;
			// This registration is what lets GetFromPool find this wrapper from the same GObject
			// later.
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// Each column wraps a child found by its editor name, and a null child is passed
				// on as is.
				this.cloumn_1 = FUISweetBonanza_ScrollColumn.Create(goc.GetChild("cloumn_1"));
				this.cloumn_2 = FUISweetBonanza_ScrollColumn.Create(goc.GetChild("cloumn_2"));
				this.cloumn_3 = FUISweetBonanza_ScrollColumn.Create(goc.GetChild("cloumn_3"));
				this.cloumn_4 = FUISweetBonanza_ScrollColumn.Create(goc.GetChild("cloumn_4"));
				this.cloumn_5 = FUISweetBonanza_ScrollColumn.Create(goc.GetChild("cloumn_5"));
				this.cloumn_6 = FUISweetBonanza_ScrollColumn.Create(goc.GetChild("cloumn_6"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregistering stops GetFromPool from handing out this disposed wrapper. The columns
			// are disposed because this wrapper created them.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.cloumn_1.Dispose();
			this.cloumn_1 = null;
			this.cloumn_2.Dispose();
			this.cloumn_2 = null;
			this.cloumn_3.Dispose();
			this.cloumn_3 = null;
			this.cloumn_4.Dispose();
			this.cloumn_4 = null;
			this.cloumn_5.Dispose();
			this.cloumn_5 = null;
			this.cloumn_6.Dispose();
			this.cloumn_6 = null;
		}
	}
}
