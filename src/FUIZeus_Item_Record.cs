/*
 * Wraps the Zeus_Item_Record component and resolves its CardType controller, Count and Gold texts,
 * icon loader and main group. Creation passes through ComponentFactory, whose awake hook calls
 * Awake to bind the children and register the wrapper with GObjectHelper. Dispose reverses the
 * registration and drops each reference.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_Item_RecordAwakeSystem : AwakeSystem<FUIZeus_Item_Record, GObject>
	{
		public override void Awake(FUIZeus_Item_Record self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_Item_Record:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Item_Record";

		public GComponent self;
		public Controller CardType;
		public GTextField Count;
		public GLoader icon;
		public GTextField Gold;
		public GGroup main;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_Item_Record CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Item_Record, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_Item_Record> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_Item_Record> tcs = new ETTaskCompletionSource<FUIZeus_Item_Record>();
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Item_Record, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_Item_Record Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Item_Record, GObject>(go, false);
		}
		
		public static FUIZeus_Item_Record GetFromPool(GObject go)
		{
			// Reuses the wrapper already attached to this object when there is one, so one object
			// does not end up with two wrappers.
			FUIZeus_Item_Record fui = GObjectHelper.Get<FUIZeus_Item_Record>(go);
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
			// Only a null, empty or whitespace-only name is replaced, and an explicit name is
			// kept.
			if (string.IsNullOrWhiteSpace(Name))
			{
			    Name = Id.ToString();
			}

			this.self = (GComponent)go;
			// Registration keys the wrapper by the component, so GObjectHelper.Get can map the
			// object back to it.
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.CardType = com.GetController("CardType");
				this.Count = (GTextField)com.GetChild("Count");
				this.icon = (GLoader)com.GetChild("icon");
				this.Gold = (GTextField)com.GetChild("Gold");
				this.main = (GGroup)com.GetChild("main");
			}
		}

		public override void Dispose()
		{
			// Repeated Dispose calls return here, so the registry removal and the nulling run
			// once.
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.CardType = null;
			this.Count = null;
			this.icon = null;
			this.Gold = null;
			this.main = null;
		}
	}
}
