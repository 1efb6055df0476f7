/*
 * Wraps the SweetBonanza_ScrollColumn component and exposes only its controller named state. The
 * AwakeSystem forwards the factory's GObject argument to Awake. Awake binds the component,
 * registers the wrapper with GObjectHelper so GetFromPool can find it again, and looks up the
 * controller. Dispose unregisters and drops the references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Connects ComponentFactory.Create to the instance Awake and passes the GObject through
	/// unchanged.
	/// </summary>
	[ObjectSystem]
	public class FUISweetBonanza_ScrollColumnAwakeSystem : AwakeSystem<FUISweetBonanza_ScrollColumn, GObject>
	{
		public override void Awake(FUISweetBonanza_ScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanza_ScrollColumn : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_ScrollColumn";

		public GComponent self;
		public FairyGUI.Controller state;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_ScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_ScrollColumn, GObject>(FUISweetBonanza_ScrollColumn.CreateGObject());
		}
		
		/// <summary>
		/// Resolves only when the package finishes creating the object; the await then yields the
		/// built wrapper.
		/// </summary>
		public static async ETTask<FUISweetBonanza_ScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_ScrollColumn> tcs = new ETTaskCompletionSource<FUISweetBonanza_ScrollColumn>();
			FUISweetBonanza_ScrollColumn.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_ScrollColumn, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_ScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_ScrollColumn, GObject>(go);
		}

		public static FUISweetBonanza_ScrollColumn GetFromPool(GObject go)
		{
			FUISweetBonanza_ScrollColumn ui = GObjectHelper.Get<FUISweetBonanza_ScrollColumn>(go);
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

			// An unset or whitespace name becomes the Id as text.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// The controller was only looked up here, so Dispose nulls it instead of disposing
				// it.
				this.state = goc.GetController("state");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregistering after base.Dispose means the pool lookup no longer returns this
			// instance.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
		}
	}
}
