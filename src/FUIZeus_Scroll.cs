/*
 * Wraps the Zeus_Scroll component and binds its State controller, the block graph and six
 * FUIZeus_Slots_ScrollColumn wrappers built from the children scrollcolum_1 through scrollcolum_6.
 * Each column wrapper is created through its own Create, so each runs its own Awake and registers
 * its child object. Dispose on this wrapper disposes all six columns, which ties the columns'
 * lifetime to this one.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Lets ComponentFactory.Create&lt;FUIZeus_Scroll, GObject&gt; pass the object on to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_ScrollAwakeSystem : AwakeSystem<FUIZeus_Scroll, GObject>
	{
		public override void Awake(FUIZeus_Scroll self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_Scroll:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Scroll";

		public GComponent self;
		public Controller State;
		public GGraph block;
		public FUIZeus_Slots_ScrollColumn scrollcolum_1;
		public FUIZeus_Slots_ScrollColumn scrollcolum_2;
		public FUIZeus_Slots_ScrollColumn scrollcolum_3;
		public FUIZeus_Slots_ScrollColumn scrollcolum_4;
		public FUIZeus_Slots_ScrollColumn scrollcolum_5;
		public FUIZeus_Slots_ScrollColumn scrollcolum_6;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_Scroll CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Scroll, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_Scroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_Scroll> tcs = new ETTaskCompletionSource<FUIZeus_Scroll>();
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Scroll, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Scroll, GObject>(go, false);
		}
		
		public static FUIZeus_Scroll GetFromPool(GObject go)
		{
			FUIZeus_Scroll fui = GObjectHelper.Get<FUIZeus_Scroll>(go);
			if (fui == null)
			{
				fui= Create(go);
			}
			// The flag is set even for a wrapper Create just made, so every result of this method
			// counts as pool-owned.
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
				// GetController returns null when the component defines no controller named State.
				this.State = com.GetController("State");
				this.block = (GGraph)com.GetChild("block");
				// GetChild matches by exact name, so these strings must match the package's child
				// names, spelled scrollcolum_1 to scrollcolum_6.
				this.scrollcolum_1 = FUIZeus_Slots_ScrollColumn.Create(com.GetChild("scrollcolum_1"));
				this.scrollcolum_2 = FUIZeus_Slots_ScrollColumn.Create(com.GetChild("scrollcolum_2"));
				this.scrollcolum_3 = FUIZeus_Slots_ScrollColumn.Create(com.GetChild("scrollcolum_3"));
				this.scrollcolum_4 = FUIZeus_Slots_ScrollColumn.Create(com.GetChild("scrollcolum_4"));
				this.scrollcolum_5 = FUIZeus_Slots_ScrollColumn.Create(com.GetChild("scrollcolum_5"));
				this.scrollcolum_6 = FUIZeus_Slots_ScrollColumn.Create(com.GetChild("scrollcolum_6"));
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
			this.State = null;
			this.block = null;
			// Columns are disposed in index order, each before its field is nulled, so none stays
			// registered to its child object.
			this.scrollcolum_1.Dispose();
			this.scrollcolum_1 = null;
			this.scrollcolum_2.Dispose();
			this.scrollcolum_2 = null;
			this.scrollcolum_3.Dispose();
			this.scrollcolum_3 = null;
			this.scrollcolum_4.Dispose();
			this.scrollcolum_4 = null;
			this.scrollcolum_5.Dispose();
			this.scrollcolum_5 = null;
			this.scrollcolum_6.Dispose();
			this.scrollcolum_6 = null;
		}
	}
}
