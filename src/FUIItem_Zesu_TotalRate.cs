/*
 * Wraps the Slots_Zeus component "Item_Zesu_TotalRate" and exposes its Total_Rate text field.
 * ComponentFactory creates the entity and its awake system passes the GObject to Awake, which
 * binds it and registers the wrapper with GObjectHelper. GetFromPool reuses that registration, and
 * Dispose removes it.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Lets ComponentFactory.Create with a GObject argument reach the instance Awake below.
	/// </summary>
	[ObjectSystem]
	public class FUIItem_Zesu_TotalRateAwakeSystem : AwakeSystem<FUIItem_Zesu_TotalRate, GObject>
	{
		public override void Awake(FUIItem_Zesu_TotalRate self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIItem_Zesu_TotalRate : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Item_Zesu_TotalRate";
		public GComponent self;
		public GTextField Total_Rate;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_Zesu_TotalRate CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Zesu_TotalRate, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIItem_Zesu_TotalRate> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIItem_Zesu_TotalRate>();
			// FairyGUI delivers the created object to this callback; completing the source resumes
			// the awaiting caller.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Zesu_TotalRate, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Zesu_TotalRate Create(GObject go)
		{
            return ComponentFactory.Create<FUIItem_Zesu_TotalRate, GObject>(go);
		}
		
		public static FUIItem_Zesu_TotalRate GetFromPool(GObject go)
		{
			FUIItem_Zesu_TotalRate ui = GObjectHelper.Get<FUIItem_Zesu_TotalRate>(go);
			if(ui == null)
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
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The GObject must be a GComponent, otherwise this cast throws InvalidCastException.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// If no child named Total_Rate exists, GetChild yields null and the field stays
				// null.
				this.Total_Rate = (GTextField)com.GetChild("Total_Rate");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			// Removing the mapping stops GetFromPool from returning this disposed wrapper for the
			// same GObject.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Total_Rate = null;
		}
	}
}
