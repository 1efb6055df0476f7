/*
 * Binds the Mahjong_Transition component from the Slots_Mahjong@MahjongGame package to an ET
 * component whose only bound child is the GLoader3D named Spine. CreateInstance and
 * CreateInstanceAsync build the object from the package, and Create and GetFromPool wrap an
 * existing one. All of these end in ComponentFactory, whose awake event the AwakeSystem forwards
 * to Awake. Awake registers the object with GObjectHelper, and Dispose removes that registration
 * and clears the reference.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_TransitionAwakeSystem : AwakeSystem<FUIMahjong_Transition, GObject>
	{
		public override void Awake(FUIMahjong_Transition self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMahjong_Transition:FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Mahjong_Transition";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public GLoader3D Spine;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		public static FUIMahjong_Transition CreateInstance()
		{
			return ComponentFactory.Create<FUIMahjong_Transition,GObject>(CreateGObject());
		}
		/// <summary>
		/// The task is resolved from inside the FairyGUI creation callback, so awaiting it yields a
		/// wrapper that has already gone through Awake.
		/// </summary>
		public static ETModel.ETTask<FUIMahjong_Transition> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIMahjong_Transition> tcs = new ETTaskCompletionSource< FUIMahjong_Transition>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMahjong_Transition,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMahjong_Transition Create(GObject go)
		{
			return ComponentFactory.Create<FUIMahjong_Transition,GObject>(go);
		}
		public static FUIMahjong_Transition GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIMahjong_Transition>(go);
			if (fui == null)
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
            	return;
            }
			this.GObject = go;
			// Only a null, empty or whitespace name is replaced by the Id string.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			    return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
			Spine = null;
			//----------------------------------------
		}
	}
}
