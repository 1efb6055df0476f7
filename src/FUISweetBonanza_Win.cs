/*
 * Wraps the SweetBonanza_Win component and six nested Win_ScrollColumn wrappers built from
 * children cloumn_1 to cloumn_6. This follows the scroll layout but uses a different column type.
 * The AwakeSystem passes the factory's GObject to Awake, which binds the component and registers
 * it with GObjectHelper before building the columns. GetFromPool reuses that registration, and
 * Dispose reverses it and disposes each column.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanza_WinAwakeSystem : AwakeSystem<FUISweetBonanza_Win, GObject>
	{
		public override void Awake(FUISweetBonanza_Win self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanza_Win : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_Win";

		public GComponent self;
		public FUISweetBonanza_Win_ScrollColumn cloumn_1;
		public FUISweetBonanza_Win_ScrollColumn cloumn_2;
		public FUISweetBonanza_Win_ScrollColumn cloumn_3;
		public FUISweetBonanza_Win_ScrollColumn cloumn_4;
		public FUISweetBonanza_Win_ScrollColumn cloumn_5;
		public FUISweetBonanza_Win_ScrollColumn cloumn_6;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_Win CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_Win, GObject>(FUISweetBonanza_Win.CreateGObject());
		}
		
		/// <summary>
		/// The await resumes once the package callback has produced the object and the wrapper has
		/// been built from it.
		/// </summary>
		public static async ETTask<FUISweetBonanza_Win> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_Win> tcs = new ETTaskCompletionSource<FUISweetBonanza_Win>();
			FUISweetBonanza_Win.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Win, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_Win Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_Win, GObject>(go);
		}

		/// <summary>
		/// Finds the wrapper that Awake registered for go or creates one, then sets isFromFGUIPool.
		/// </summary>
		public static FUISweetBonanza_Win GetFromPool(GObject go)
		{
			FUISweetBonanza_Win ui = GObjectHelper.Get<FUISweetBonanza_Win>(go);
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

			this.GObject = go;

			// A blank name defaults to the Id, so Id 77 becomes "77".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			this.self = (GComponent)go;
			// Registration comes before the columns exist, so a lookup of this GObject succeeds
			// even while they are being built.
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// Each column wrapper is created for its own child, and this wrapper owns it until
				// Dispose.
				this.cloumn_1 = FUISweetBonanza_Win_ScrollColumn.Create(goc.GetChild("cloumn_1"));
				this.cloumn_2 = FUISweetBonanza_Win_ScrollColumn.Create(goc.GetChild("cloumn_2"));
				this.cloumn_3 = FUISweetBonanza_Win_ScrollColumn.Create(goc.GetChild("cloumn_3"));
				this.cloumn_4 = FUISweetBonanza_Win_ScrollColumn.Create(goc.GetChild("cloumn_4"));
				this.cloumn_5 = FUISweetBonanza_Win_ScrollColumn.Create(goc.GetChild("cloumn_5"));
				this.cloumn_6 = FUISweetBonanza_Win_ScrollColumn.Create(goc.GetChild("cloumn_6"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// base.Dispose runs first, and the IsDisposed guard above makes a second call return
			// before reaching it.
			base.Dispose();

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
