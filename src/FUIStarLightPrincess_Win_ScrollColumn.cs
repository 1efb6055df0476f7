/*
 * Wraps the StarLightPrincess_Win_ScrollColumn component, the middle level of the Win tree. It
 * caches the c1 controller and wraps the children win_1 to win_5 as item wrappers. Awake registers
 * this wrapper in GObjectHelper before it builds the items. Dispose unregisters the wrapper and
 * then disposes each item it created, so the column controls how long its items live.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIStarLightPrincess_Win_ScrollColumnAwakeSystem : AwakeSystem<FUIStarLightPrincess_Win_ScrollColumn, GObject>
	{
		public override void Awake(FUIStarLightPrincess_Win_ScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIStarLightPrincess_Win_ScrollColumn: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Win_ScrollColumn";

		public GComponent self;
		/// <summary>
		/// Looked up by name in Awake, and null when the component has no controller called c1.
		/// </summary>
		public Controller c1;
		public FUIStarLightPrincess_Win_Item win_1;
		public FUIStarLightPrincess_Win_Item win_2;
		public FUIStarLightPrincess_Win_Item win_3;
		public FUIStarLightPrincess_Win_Item win_4;
		public FUIStarLightPrincess_Win_Item win_5;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUIStarLightPrincess_Win_ScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Win_ScrollColumn, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincess_Win_ScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincess_Win_ScrollColumn> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Win_ScrollColumn>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Win_ScrollColumn, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUIStarLightPrincess_Win_ScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Win_ScrollColumn, GObject>(go);
		}

		public static FUIStarLightPrincess_Win_ScrollColumn GetFromPool(GObject go)
		{
			// A column already bound to this object is returned as it is, with its items intact,
			// and only a miss builds a new column and five new items.
			var ui = GObjectHelper.Get<FUIStarLightPrincess_Win_ScrollColumn>(go);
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
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				c1 = com.GetController("c1");
				// Each Create passes the named child through ComponentFactory, so each item gets
				// its own awake and GObjectHelper mapping; one column yields five item wrappers,
				// and the six columns of a Win yield thirty.
				win_1 = FUIStarLightPrincess_Win_Item.Create(com.GetChild("win_1"));
				win_2 = FUIStarLightPrincess_Win_Item.Create(com.GetChild("win_2"));
				win_3 = FUIStarLightPrincess_Win_Item.Create(com.GetChild("win_3"));
				win_4 = FUIStarLightPrincess_Win_Item.Create(com.GetChild("win_4"));
				win_5 = FUIStarLightPrincess_Win_Item.Create(com.GetChild("win_5"));
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
				
			base.Dispose();
			// The column's own mapping is removed before its items are disposed, and each item's
			// Dispose then removes that item's mapping.
			GObjectHelper.Remove(self);
			self = null;
			c1 = null;
			win_1.Dispose();
			win_1 = null;
			win_2.Dispose();
			win_2 = null;
			win_3.Dispose();
			win_3 = null;
			win_4.Dispose();
			win_4 = null;
			win_5.Dispose();
			win_5 = null;
		}
	}
}
