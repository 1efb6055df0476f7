/*
 * Wraps the BonusGameTimes component of the Slots_PigBank@PigBankGame package and exposes its
 * Times text field. CreateInstance, CreateInstanceAsync, Create and GetFromPool all go through
 * ComponentFactory.Create, which runs the AwakeSystem below and so calls Awake with the GObject.
 * Awake binds the wrapper to that object and looks up Times by name. Dispose unregisters the
 * wrapper and clears the references.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	/// <summary>
	/// Runs when ComponentFactory.Create builds the wrapper with a GObject argument, and hands that
	/// object to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIBonusGameTimesAwakeSystem : AwakeSystem<FUIBonusGameTimes, GObject>
	{
		public override void Awake(FUIBonusGameTimes self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBonusGameTimes: FUI
	{
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
	    public const string UIResName = "BonusGameTimes";
	    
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

		public static FUIBonusGameTimes CreateInstance()
		{
			return ComponentFactory.Create<FUIBonusGameTimes, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIBonusGameTimes> CreateInstanceAsync(Entity domain)
		{
			// The task completes only when FairyGUI invokes the callback, so awaiting it resumes
			// after the wrapper has been built and awakened.
			ETTaskCompletionSource<FUIBonusGameTimes> tcs = new ETTaskCompletionSource<FUIBonusGameTimes>();

			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBonusGameTimes, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIBonusGameTimes Create(GObject go)
		{
			return ComponentFactory.Create<FUIBonusGameTimes, GObject>(go, false);
		}
		
		public static FUIBonusGameTimes GetFromPool(FairyGUI.GObject go)
		{
		    FUIBonusGameTimes fui =  GObjectHelper.Get<FUIBonusGameTimes>(go);
			if (fui == null)
			{
				fui = FUIBonusGameTimes.Create(go);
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
			// A blank or whitespace Name falls back to the entity Id, so Id 1001 gives the Name
			// "1001".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

		    self = (FairyGUI.GComponent) go;
		    GObjectHelper.Add(self, this);

		    var com = go.asCom;
			if (com != null)
			{
					Times = (FairyGUI.GTextField)com.GetChild("Times");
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

				Times = null;
			
		}
	}
}
