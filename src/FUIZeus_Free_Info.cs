/*
 * Wraps the Zeus_Free_Info component and looks up its State controller, three 3D loaders, a nested
 * FUIItem_Zesu_TotalRate wrapper, the Free_Residue text and five transitions.
 * ComponentFactory.Create runs the AwakeSystem below, which forwards to Awake so the children are
 * resolved by name. GetFromPool reuses a wrapper already registered on the object, and Dispose
 * releases the nested wrapper as well as the references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Bridges ComponentFactory's awake hook to the instance Awake, so each Create path fills the
	/// fields.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_Free_InfoAwakeSystem : AwakeSystem<FUIZeus_Free_Info, GObject>
	{
		public override void Awake(FUIZeus_Free_Info self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIZeus_Free_Info:FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Free_Info";

		public GComponent self;
		public Controller State;
		public GLoader3D Spine__ZhuZi;
		public GLoader3D Spine_Kuang;
		public GLoader3D Spine_Fire;
		public FUIItem_Zesu_TotalRate Total_Rate;
		public GTextField Free_Residue;
		public Transition playScale;
		public Transition playScale_1;
		public Transition playScale_2;
		public Transition playScale_3;
		public Transition playScale_4;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIZeus_Free_Info CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Free_Info, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIZeus_Free_Info> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIZeus_Free_Info> tcs = new ETTaskCompletionSource<FUIZeus_Free_Info>();
			// The returned task stays pending until FairyGUI invokes this callback with the
			// created object.
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Free_Info, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIZeus_Free_Info Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Free_Info, GObject>(go, false);
		}
		
		public static FUIZeus_Free_Info GetFromPool(GObject go)
		{
			FUIZeus_Free_Info fui = GObjectHelper.Get<FUIZeus_Free_Info>(go);
			if (fui == null)
			{
				fui= Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}
 
		public void Awake(GObject go)
		{
			// With a null object nothing is bound or registered, and every field stays null.
			if(go == null)
			{
				return;
			}
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
			    Name = Id.ToString();
			}

			// The direct cast throws InvalidCastException if the object is not a GComponent, and
			// it does so before registration happens.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.State = com.GetController("State");
				this.Spine__ZhuZi = (GLoader3D)com.GetChild("Spine__ZhuZi");
				this.Spine_Kuang = (GLoader3D)com.GetChild("Spine_Kuang");
				this.Spine_Fire = (GLoader3D)com.GetChild("Spine_Fire");
				// Total_Rate is its own wrapper built from the child, so it has a separate
				// lifecycle that must be ended explicitly.
				this.Total_Rate = FUIItem_Zesu_TotalRate.Create(com.GetChild("Total_Rate"));
				this.Free_Residue = (GTextField)com.GetChild("Free_Residue");
				// Each transition is looked up by exact name, and a name the component lacks
				// leaves that field null.
				this.playScale = com.GetTransition("playScale");
				this.playScale_1 = com.GetTransition("playScale_1");
				this.playScale_2 = com.GetTransition("playScale_2");
				this.playScale_3 = com.GetTransition("playScale_3");
				this.playScale_4 = com.GetTransition("playScale_4");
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
			this.Spine__ZhuZi = null;
			this.Spine_Kuang = null;
			this.Spine_Fire = null;
			// The nested wrapper is disposed before its reference is cleared, because clearing
			// alone would leave it registered.
			this.Total_Rate.Dispose();
			this.Total_Rate = null;
			this.Free_Residue = null;
			this.playScale = null;
			this.playScale_1 = null;
			this.playScale_2 = null;
			this.playScale_3 = null;
			this.playScale_4 = null;
		}
	}
}
