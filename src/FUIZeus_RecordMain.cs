/*
 * Wraps the Zeus_RecordMain component and exposes its single transition t0. New instances come
 * from Create, CreateInstance, CreateInstanceAsync or GetFromPool, and each goes through
 * ComponentFactory. Its awake hook calls Awake to bind the transition and register the wrapper.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_RecordMainAwakeSystem : AwakeSystem<FUIZeus_RecordMain, GObject>
	{
		public override void Awake(FUIZeus_RecordMain self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_RecordMain:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_RecordMain";

		public GComponent self;
		public Transition t0;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_RecordMain CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_RecordMain, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_RecordMain> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_RecordMain> tcs = new ETTaskCompletionSource<FUIZeus_RecordMain>();
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_RecordMain, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_RecordMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_RecordMain, GObject>(go, false);
		}
		
		/// <summary>
		/// Given an object that already has a wrapper, this returns that wrapper rather than
		/// creating another, and flags it as pool-owned either way.
		/// </summary>
		public static FUIZeus_RecordMain GetFromPool(GObject go)
		{
			FUIZeus_RecordMain fui = GObjectHelper.Get<FUIZeus_RecordMain>(go);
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

			// self and GObject point to the same object, and self keeps the GComponent type so
			// children can be reached without casting.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			// base.Dispose runs before the fields below are cleared, so they are still set while
			// it runs.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.t0 = null;
		}
	}
}
