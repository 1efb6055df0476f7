/*
 * Binds a FairyGUI component from the Slots_Zeus@ZeusGame package to an entity wrapper that
 * exposes its total_count_Text child. Objects are built synchronously or through a callback and
 * handed to ComponentFactory. Awake binds the child and registers the wrapper in GObjectHelper so
 * GetFromPool can find it again, and Dispose undoes that registration.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUIZeus_FreeWin_Bottom:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_FreeWin_Bottom";

		public GComponent self;
		public GTextField total_count_Text;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_FreeWin_Bottom CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_FreeWin_Bottom, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_FreeWin_Bottom> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_FreeWin_Bottom> tcs = new ETTaskCompletionSource<FUIZeus_FreeWin_Bottom>();
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_FreeWin_Bottom, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_FreeWin_Bottom Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_FreeWin_Bottom, GObject>(go, false);
		}
		
		public static FUIZeus_FreeWin_Bottom GetFromPool(GObject go)
		{
			FUIZeus_FreeWin_Bottom fui = GObjectHelper.Get<FUIZeus_FreeWin_Bottom>(go);
			if (fui == null)
			{
				fui= Create(go);
			}
			// The flag is set whether the wrapper was found or freshly created, so anything
			// fetched here is marked as pool-owned.
			fui.isFromFGUIPool = true;
			return fui;
		}
 
		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			
			GObject = go;
			// A blank or whitespace name falls back to the entity Id, so an Id of 1001 gives the
			// name "1001".
			if (string.IsNullOrWhiteSpace(Name))
			{
			    Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.total_count_Text = (GTextField)com.GetChild("total_count_Text");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();

			// Unregistering means a later GObjectHelper.Get on the same object no longer returns
			// this disposed wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.total_count_Text = null;
		}
	}
}
