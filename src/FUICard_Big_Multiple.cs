/*
 * Wraps the Card_Big_Multiple component and exposes a boom image, an icon image, a win 3D loader
 * and an anim movie clip. Creation goes through ComponentFactory and the awake system into Awake,
 * which binds the wrapper in GObjectHelper and finds the four children by name. Dispose reverses
 * the binding and drops the references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Big_MultipleAwakeSystem : AwakeSystem<FUICard_Big_Multiple, GObject>
	{
		public override void Awake(FUICard_Big_Multiple self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Big_Multiple: FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Big_Multiple";

		public GComponent self;
		public GImage boom;
		public GImage icon;
		public GLoader3D win;
		public GMovieClip anim;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUICard_Big_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Big_Multiple, GObject>(CreateGObject());
		}
		
		public static ETTask<FUICard_Big_Multiple> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Big_Multiple> tcs = new ETTaskCompletionSource<FUICard_Big_Multiple>();
			// If the callback passes null, the wrapper is still created, but Awake returns early
			// and leaves its fields null.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUICard_Big_Multiple, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUICard_Big_Multiple Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Big_Multiple, GObject>(go);
		}

		public static FUICard_Big_Multiple GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Big_Multiple>(go);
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
			// Children are looked up only when the object is a component, and otherwise all four
			// fields stay null.
			if (com != null)
			{
				boom = (GImage)com.GetChild("boom");
				icon = (GImage)com.GetChild("icon");
				win = (GLoader3D)com.GetChild("win");
				anim = (GMovieClip)com.GetChild("anim");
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
			// Clearing the fields does not dispose the FairyGUI children; it only drops this
			// wrapper's references to them.
			self = null;
			boom = null;
			icon = null;
			win = null;
			anim = null;
		}
	}
}
