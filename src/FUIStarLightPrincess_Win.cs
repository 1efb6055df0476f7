/*
 * Wraps the StarLightPrincess_Win component and builds a tree of wrappers over it. It holds six
 * scroll-column wrappers, and each column wraps five win items in its own Awake, which makes
 * thirty item wrappers in all. Awake binds this wrapper in GObjectHelper and creates the columns
 * from children named by index. Dispose takes the tree down by disposing each column, and each
 * column disposes its items.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUIStarLightPrincess_Win: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Win";

		public GComponent self;
		/// <summary>
		/// Filled in Awake from the children with the same names, and stays null when Awake returns
		/// early.
		/// </summary>
		public FUIStarLightPrincess_Win_ScrollColumn cloumn_1;
		public FUIStarLightPrincess_Win_ScrollColumn cloumn_2;
		public FUIStarLightPrincess_Win_ScrollColumn cloumn_3;
		public FUIStarLightPrincess_Win_ScrollColumn cloumn_4;
		public FUIStarLightPrincess_Win_ScrollColumn cloumn_5;
		public FUIStarLightPrincess_Win_ScrollColumn cloumn_6;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUIStarLightPrincess_Win CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Win, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincess_Win> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincess_Win> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Win>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Win, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUIStarLightPrincess_Win Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Win, GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already bound to the object if there is one, so its columns are
		/// reused rather than rebuilt.
		/// </summary>
		public static FUIStarLightPrincess_Win GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIStarLightPrincess_Win>(go);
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
				// Create wraps each child through ComponentFactory, and the column's awake in turn
				// wraps its own five items.
				cloumn_1 = FUIStarLightPrincess_Win_ScrollColumn.Create(com.GetChild("cloumn_1"));
				cloumn_2 = FUIStarLightPrincess_Win_ScrollColumn.Create(com.GetChild("cloumn_2"));
				cloumn_3 = FUIStarLightPrincess_Win_ScrollColumn.Create(com.GetChild("cloumn_3"));
				cloumn_4 = FUIStarLightPrincess_Win_ScrollColumn.Create(com.GetChild("cloumn_4"));
				cloumn_5 = FUIStarLightPrincess_Win_ScrollColumn.Create(com.GetChild("cloumn_5"));
				cloumn_6 = FUIStarLightPrincess_Win_ScrollColumn.Create(com.GetChild("cloumn_6"));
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
			// This wrapper created the columns, so it disposes them, and each column's Dispose
			// disposes its items and removes its own GObjectHelper mapping.
			cloumn_1.Dispose();
			cloumn_1 = null;
			cloumn_2.Dispose();
			cloumn_2 = null;
			cloumn_3.Dispose();
			cloumn_3 = null;
			cloumn_4.Dispose();
			cloumn_4 = null;
			cloumn_5.Dispose();
			cloumn_5 = null;
			cloumn_6.Dispose();
			cloumn_6 = null;
		}
	}
}
