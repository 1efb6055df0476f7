/*
 * Wraps the Account package's Item_Account component, whose root is a button, in an entity
 * exposing that button and its accountText field. Creation passes the GObject to Awake through the
 * AwakeSystem, and Awake registers the wrapper in GObjectHelper so GetFromPool can reuse it.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_AccountAwakeSystem : AwakeSystem<FUIItem_Account, GObject> 
	{
		public override void Awake(FUIItem_Account self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Account : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "Item_Account";

		/// <summary>
		/// Typed as GButton because Awake casts the root to GButton; a non-button root throws
		/// there.
		/// </summary>
		public GButton self;
		public GTextField accountText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Account CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Account, GObject>(CreateGObject());
		}

		public static ETTask<FUIItem_Account> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Account> tcs = new ETTaskCompletionSource<FUIItem_Account>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Account, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIItem_Account Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Account, GObject>(go);
		}

		/// <summary>
		/// Reuses the wrapper mapped to go when there is one, and marks it as pooled.
		/// </summary>
		public static FUIItem_Account GetFromPool(GObject go)
		{
			FUIItem_Account fui = GObjectHelper.Get<FUIItem_Account>(go);
			if(fui == null)
			{ 
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return ;
			}

			this.GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			this.self = (GButton)go;
			GObjectHelper.Add(this.self, this);
			// asCom still works on the GButton root, so the child lookup runs.
			GComponent com = go.asCom;
			if (com != null)
			{
				accountText = (GTextField)com.GetChild("accountText");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Removing the mapping means a later GetFromPool on this GObject creates a fresh
			// wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			accountText = null;
	 	}
	}
}
