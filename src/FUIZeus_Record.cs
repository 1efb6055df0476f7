/*
 * Wraps the Zeus_Record component, whose only bound child is a nested FUIZeus_RecordMain wrapper
 * built from the child named main. The awake hook forwards ComponentFactory creation to Awake.
 * Dispose tears down the nested wrapper along with this wrapper's own registration.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_RecordAwakeSystem : AwakeSystem<FUIZeus_Record, GObject>
	{
		public override void Awake(FUIZeus_Record self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_Record:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Record";

		public GComponent self;
		public FUIZeus_RecordMain main;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_Record CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Record, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_Record> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_Record> tcs = new ETTaskCompletionSource<FUIZeus_Record>();
			// Creation may finish later, so callers must await the task before touching the
			// wrapper's fields.
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Record, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_Record Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Record, GObject>(go, false);
		}
		
		public static FUIZeus_Record GetFromPool(GObject go)
		{
			FUIZeus_Record fui = GObjectHelper.Get<FUIZeus_Record>(go);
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
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// Creating the nested wrapper runs its own Awake, which registers the child object
				// separately from this one.
				this.main = FUIZeus_RecordMain.Create(com.GetChild("main"));
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			// Disposing main here means callers only need to dispose the outer wrapper to release
			// both.
			this.main.Dispose();
			this.main = null;
		}
	}
}
