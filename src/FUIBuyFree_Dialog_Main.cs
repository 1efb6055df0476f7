/*
 * Wraps the BuyFree_DialogMain component, which holds a gold text field and confirm and cancel
 * buttons, as an ET component. Factory creation goes through the awake system to Awake, which
 * binds the wrapper and the object in GObjectHelper and looks up the three children by name.
 * Dispose unbinds them and clears the references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBuyFree_DialogMainAwakeSystem : AwakeSystem<FUIBuyFree_DialogMain, GObject>
	{
		public override void Awake(FUIBuyFree_DialogMain self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIBuyFree_DialogMain: FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "BuyFree_DialogMain";

		/// <summary>
		/// Typed as GComponent, so any component-backed object passes the cast in Awake.
		/// </summary>
		public GComponent self;
		public GTextField Gold;
		public GButton Btn_Sure;
		public GButton Btn_Cancel;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUIBuyFree_DialogMain CreateInstance()
		{
			return ComponentFactory.Create<FUIBuyFree_DialogMain, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIBuyFree_DialogMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBuyFree_DialogMain> tcs = new ETTaskCompletionSource<FUIBuyFree_DialogMain>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBuyFree_DialogMain, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUIBuyFree_DialogMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIBuyFree_DialogMain, GObject>(go);
		}

		public static FUIBuyFree_DialogMain GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIBuyFree_DialogMain>(go);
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
			// A blank or whitespace-only Name is replaced by the Id as text, so Id 42 gives "42",
			// and a name that is already set is kept.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// Child names must match the package exactly: a missing child leaves its field
				// null, and a child of another type makes its cast throw.
				Gold = (GTextField)com.GetChild("Gold");
				Btn_Sure = (GButton)com.GetChild("Btn_Sure");
				Btn_Cancel = (GButton)com.GetChild("Btn_Cancel");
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
			Gold = null;
			Btn_Sure = null;
			Btn_Cancel = null;
		}
	}
}
