/*
 * Wraps the Zeus_Scroll_Item component and binds its Multiple controller, the Icon loader, a
 * nested FUIItem_Zeus_FlyRate wrapper named Rate, and the PlayWin, SpringBack and Remove_0 to
 * Remove_4 transitions. The wrapper is built through ComponentFactory, bound in Awake and
 * registered with GObjectHelper against its object. Dispose releases Rate before it clears the
 * remaining references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_Scroll_ItemAwakeSystem : AwakeSystem<FUIZeus_Scroll_Item, GObject>
	{
		public override void Awake(FUIZeus_Scroll_Item self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_Scroll_Item:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Scroll_Item";

		public GComponent self;
		public Controller Multiple;
		public GLoader Icon;
		public FUIItem_Zeus_FlyRate Rate;
		public Transition PlayWin;
		public Transition SpringBack;
		public Transition Remove_0;
		public Transition Remove_1;
		public Transition Remove_2;
		public Transition Remove_3;
		public Transition Remove_4;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_Scroll_Item CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Scroll_Item, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_Scroll_Item> CreateInstanceAsync(Entity domain)
		{
			// A completion source turns FairyGUI's callback into an awaitable ETTask.
			ETTaskCompletionSource<FUIZeus_Scroll_Item> tcs = new ETTaskCompletionSource<FUIZeus_Scroll_Item>();
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Scroll_Item, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_Scroll_Item Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Scroll_Item, GObject>(go, false);
		}
		
		public static FUIZeus_Scroll_Item GetFromPool(GObject go)
		{
			// Returns the wrapper already registered for this object when there is one, and
			// otherwise builds one; either way it is marked as pool-owned.
			FUIZeus_Scroll_Item fui = GObjectHelper.Get<FUIZeus_Scroll_Item>(go);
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
			// For example, with an Id of 1001 and no name set, Name becomes "1001".
			if (string.IsNullOrWhiteSpace(Name))
			{
			    Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.Multiple = com.GetController("Multiple");
				this.Icon = (GLoader)com.GetChild("Icon");
				// Rate is created through its own factory method, so it holds its own registration
				// on the Rate child.
				this.Rate = FUIItem_Zeus_FlyRate.Create(com.GetChild("Rate"));
				this.PlayWin = com.GetTransition("PlayWin");
				this.SpringBack = com.GetTransition("SpringBack");
				// The five removal transitions are fetched by name one at a time, and a missing
				// name leaves its field null.
				this.Remove_0 = com.GetTransition("Remove_0");
				this.Remove_1 = com.GetTransition("Remove_1");
				this.Remove_2 = com.GetTransition("Remove_2");
				this.Remove_3 = com.GetTransition("Remove_3");
				this.Remove_4 = com.GetTransition("Remove_4");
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
			this.Multiple = null;
			this.Icon = null;
			// Rate is disposed here, not just dropped, because this wrapper created it in Awake.
			this.Rate.Dispose();
			this.Rate = null;
			this.PlayWin = null;
			this.SpringBack = null;
			this.Remove_0 = null;
			this.Remove_1 = null;
			this.Remove_2 = null;
			this.Remove_3 = null;
			this.Remove_4 = null;
		}
	}
}
