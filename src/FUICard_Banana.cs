/*
 * Wraps the Card_Banana component of the SweetBonanza package and exposes its icon image and its
 * win 3D loader. Each static factory produces the component through ComponentFactory, and the
 * system below forwards its awake to Awake. Awake casts the object, registers it in GObjectHelper
 * and looks up its two children.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_BananaAwakeSystem : AwakeSystem<FUICard_Banana, GObject>
	{
		public override void Awake(FUICard_Banana self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Banana: FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Banana";

		public GComponent self;
		public GImage icon;
		public GLoader3D win;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUICard_Banana CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Banana, GObject>(CreateGObject());
		}
		
		public static ETTask<FUICard_Banana> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Banana> tcs = new ETTaskCompletionSource<FUICard_Banana>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUICard_Banana, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUICard_Banana Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Banana, GObject>(go);
		}

		public static FUICard_Banana GetFromPool(GObject go)
		{
			// Looks the wrapper up first and creates one only on a miss, and isFromFGUIPool is set
			// on both paths.
			var ui = GObjectHelper.Get<FUICard_Banana>(go);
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
			// The cast comes before registration, so an object that is not a GComponent throws
			// without leaving a mapping behind.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				icon = (GImage)com.GetChild("icon");
				win = (GLoader3D)com.GetChild("win");
			}
		}
		
		public override void Dispose()
		{
			// A second Dispose returns here at once, so the mapping is removed and the fields
			// cleared only once.
			if (this.IsDisposed)
			{
				return;
			}
				
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
