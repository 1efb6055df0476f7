/*
 * Wraps the Player_IconSelect component from the PersonalDetails package: a nested FUIBtn_Photo
 * wrapper, the defaultIconList group and the Btn_Sure button. Creation goes through
 * ComponentFactory.Create, whose awake step calls Awake with the GObject. Awake registers the
 * wrapper and resolves the children by name. Dispose tears down the nested Photo wrapper and drops
 * the plain FairyGUI references.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPlayer_IconSelectAwakeSystem : AwakeSystem<FUIPlayer_IconSelect, GObject>
	{
		public override void Awake(FUIPlayer_IconSelect self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIPlayer_IconSelect: FUI
	{
		public const string UIPackageName = "PersonalDetails";
	    public const string UIResName = "Player_IconSelect";
	    
	    public FairyGUI.GComponent self;
		public FUIBtn_Photo Photo;
		public FairyGUI.GGroup defaultIconList;
		public FairyGUI.GButton Btn_Sure;
			
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIPlayer_IconSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIPlayer_IconSelect, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIPlayer_IconSelect> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIPlayer_IconSelect> tcs = new ETTaskCompletionSource<FUIPlayer_IconSelect>();

			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIPlayer_IconSelect, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIPlayer_IconSelect Create(GObject go)
		{
			return ComponentFactory.Create<FUIPlayer_IconSelect, GObject>(go, false);
		}
		
		public static FUIPlayer_IconSelect GetFromPool(FairyGUI.GObject go)
		{
		    FUIPlayer_IconSelect fui =  GObjectHelper.Get<FUIPlayer_IconSelect>(go);
			if (fui == null)
			{
				fui = FUIPlayer_IconSelect.Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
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
				// A blank Name falls back to the Id, so Id 42 becomes "42".
				this.Name = this.Id.ToString();
			}

		    self = (FairyGUI.GComponent) go;
		    GObjectHelper.Add(self, this);

		    var com = go.asCom;
			if (com != null)
			{
					// Photo is built as a FUIBtn_Photo wrapper around the child object, while the
					// other two members are plain FairyGUI casts.
					Photo = FUIBtn_Photo.Create((com.GetChild("Photo")));
					// defaultIconList is declared as a GGroup, so the child of that name must be a
					// group or this cast throws.
					defaultIconList = (FairyGUI.GGroup)com.GetChild("defaultIconList");
					Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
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

				// This wrapper created Photo, so it disposes Photo here; the plain FairyGUI
				// references are only cleared.
				Photo.Dispose();
				Photo = null;
			defaultIconList = null;
			Btn_Sure = null;
			
		}
	}
}
