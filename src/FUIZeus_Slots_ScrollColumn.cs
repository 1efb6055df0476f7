/*
 * Wraps the Zeus_Slots_ScrollColumn component and exposes only its State controller. The awake
 * hook below forwards ComponentFactory creation to Awake, which binds the controller and registers
 * the wrapper with GObjectHelper. Dispose reverses that registration.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_Slots_ScrollColumnAwakeSystem : AwakeSystem<FUIZeus_Slots_ScrollColumn, GObject>
	{
		public override void Awake(FUIZeus_Slots_ScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_Slots_ScrollColumn:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Slots_ScrollColumn";

		public GComponent self;
		public Controller State;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_Slots_ScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Slots_ScrollColumn, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_Slots_ScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_Slots_ScrollColumn> tcs = new ETTaskCompletionSource<FUIZeus_Slots_ScrollColumn>();
			// The callback's object goes straight to ComponentFactory, so the Awake path is the
			// same as for synchronous creation.
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Slots_ScrollColumn, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_Slots_ScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Slots_ScrollColumn, GObject>(go, false);
		}
		
		public static FUIZeus_Slots_ScrollColumn GetFromPool(GObject go)
		{
			// A column wrapper built by FUIZeus_Scroll's Awake is already registered, so a lookup
			// on the same object returns it here.
			FUIZeus_Slots_ScrollColumn fui = GObjectHelper.Get<FUIZeus_Slots_ScrollColumn>(go);
			if (fui == null)
			{
				fui= Create(go);
			}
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
			if (string.IsNullOrWhiteSpace(Name))
			{
			    Name = Id.ToString();
			}

			this.self = (GComponent)go;
			// Registration makes GObjectHelper.Get<FUIZeus_Slots_ScrollColumn> on this object
			// return this wrapper.
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.State = com.GetController("State");
			}
		}

		public override void Dispose()
		{
			// A column already disposed by its owning scroll wrapper returns here if Dispose is
			// called on it again.
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
		}
	}
}
