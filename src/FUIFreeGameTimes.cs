/*
 * Wraps the FreeGameTimes component of the Slots_PigBank@PigBankGame package and exposes its Times
 * text field, in the same way as FUIBonusGameTimes but with a different resource name. The wrapper
 * is created through ComponentFactory.Create from a new or existing GObject, awakened to bind to
 * that object, and torn down by Dispose.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFreeGameTimesAwakeSystem : AwakeSystem<FUIFreeGameTimes, GObject>
	{
		public override void Awake(FUIFreeGameTimes self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFreeGameTimes: FUI
	{
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
	    public const string UIResName = "FreeGameTimes";
	    
	    public FairyGUI.GComponent self;
		public FairyGUI.GTextField Times;
			
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFreeGameTimes CreateInstance()
		{
			// On this synchronous path the GObject is created from the package at once and passed
			// straight to the factory.
			return ComponentFactory.Create<FUIFreeGameTimes, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIFreeGameTimes> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFreeGameTimes> tcs = new ETTaskCompletionSource<FUIFreeGameTimes>();

			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFreeGameTimes, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIFreeGameTimes Create(GObject go)
		{
			return ComponentFactory.Create<FUIFreeGameTimes, GObject>(go, false);
		}
		
		public static FUIFreeGameTimes GetFromPool(FairyGUI.GObject go)
		{
		    FUIFreeGameTimes fui =  GObjectHelper.Get<FUIFreeGameTimes>(go);
			if (fui == null)
			{
				fui = FUIFreeGameTimes.Create(go);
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
				this.Name = this.Id.ToString();
			}

		    self = (FairyGUI.GComponent) go;
		    GObjectHelper.Add(self, this);

		    var com = go.asCom;
			if (com != null)
			{
					// GetChild finds the child by name. A child of a type other than GTextField
					// makes this cast throw, while a missing child leaves Times null.
					Times = (FairyGUI.GTextField)com.GetChild("Times");
			}
		}
		
		public override void Dispose()
		{
			// A second Dispose call returns here, so the teardown below runs at most once.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
		    self = null;

				Times = null;
			
		}
	}
}
