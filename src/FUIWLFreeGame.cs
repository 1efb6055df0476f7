/*
 * Wraps the WLFreeGame component from the Slots_WL@WLGame package as an ET entity. It caches two
 * controllers, ten numbered buttons, the Times and buttons groups, two 3D loaders, one loader and
 * the transitions t0 to t4. A GObject reaches Awake through ComponentFactory.Create and the
 * AwakeSystem. Awake registers it with GObjectHelper and fetches each part by name, and Dispose
 * removes the registration and nulls every cached field.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLFreeGameAwakeSystem : AwakeSystem<FUIWLFreeGame, FairyGUI.GObject>
	{
		public override void Awake(FUIWLFreeGame self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWLFreeGame : FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLFreeGame";
		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller longControl;
		public FairyGUI.Controller longIconControl;
		public FairyGUI.GButton btn_1;
		public FairyGUI.GButton btn_2;
		public FairyGUI.GButton btn_3;
		public FairyGUI.GButton btn_4;
		public FairyGUI.GButton btn_5;
		public FairyGUI.GGroup Times;
		public FairyGUI.GLoader3D long_spine;
		public FairyGUI.GLoader long_icon;
		public FairyGUI.GLoader3D spineAnim;
		public FairyGUI.GButton btn_6;
		public FairyGUI.GButton btn_7;
		public FairyGUI.GButton btn_8;
		public FairyGUI.GButton btn_9;
		public FairyGUI.GButton btn_10;
		public FairyGUI.GGroup buttons;
		public FairyGUI.Transition t0;
		public FairyGUI.Transition t1;
		public FairyGUI.Transition t2;
		public FairyGUI.Transition t3;
		public FairyGUI.Transition t4;
		private static FairyGUI.GObject CreateGObject()
		{
			var ret = FairyGUI.UIPackage.CreateObject(UIPackageName,UIResName);
			return ret;
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		/// <summary>
		/// 创建一个新实例
		/// </summary>
		public static FUIWLFreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIWLFreeGame, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIWLFreeGame> CreateInstanceAsync(Entity domain)
		{
			// The returned task stays pending until FairyGUI invokes the callback with the loaded
			// object.
			ETModel.ETTaskCompletionSource<FUIWLFreeGame> tcs = new ETModel.ETTaskCompletionSource<FUIWLFreeGame>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIWLFreeGame, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIWLFreeGame Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIWLFreeGame, FairyGUI.GObject>(go,false);
		}
		
		public static FUIWLFreeGame GetFromPool(FairyGUI.GObject go)
		{
			// The GObjectHelper lookup returns a wrapper already registered for go, and a null
			// result triggers Create. Either way, isFromFGUIPool is set.
			var ret = GObjectHelper.Get<FUIWLFreeGame>(go);
			if (ret == null)
			{
				ret = FUIWLFreeGame.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			// A null go returns before GObject, Name or any child field is assigned.
			if(go == null)
				return ;
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				// For example, when Name is blank, Id 7 becomes the Name "7".
				this.Name = this.Id.ToString();
			}
			// The cast throws InvalidCastException when go is not a GComponent. GObjectHelper keys
			// the registration by this component.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				// Controllers and transitions are fetched with GetController and GetTransition and
				// are assigned without a cast.
				this.longControl = com.GetController("longControl");
				this.longIconControl = com.GetController("longIconControl");
				// Each GetChild call is matched by name. An absent name leaves the field null, but
				// a child of a different type makes the cast throw.
				this.btn_1 = (FairyGUI.GButton)com.GetChild("btn_1");
				this.btn_2 = (FairyGUI.GButton)com.GetChild("btn_2");
				this.btn_3 = (FairyGUI.GButton)com.GetChild("btn_3");
				this.btn_4 = (FairyGUI.GButton)com.GetChild("btn_4");
				this.btn_5 = (FairyGUI.GButton)com.GetChild("btn_5");
				this.Times = (FairyGUI.GGroup)com.GetChild("Times");
				this.long_spine = (FairyGUI.GLoader3D)com.GetChild("long_spine");
				this.long_icon = (FairyGUI.GLoader)com.GetChild("long_icon");
				this.spineAnim = (FairyGUI.GLoader3D)com.GetChild("spineAnim");
				this.btn_6 = (FairyGUI.GButton)com.GetChild("btn_6");
				this.btn_7 = (FairyGUI.GButton)com.GetChild("btn_7");
				this.btn_8 = (FairyGUI.GButton)com.GetChild("btn_8");
				this.btn_9 = (FairyGUI.GButton)com.GetChild("btn_9");
				this.btn_10 = (FairyGUI.GButton)com.GetChild("btn_10");
				this.buttons = (FairyGUI.GGroup)com.GetChild("buttons");
				this.t0 = com.GetTransition("t0");
				this.t1 = com.GetTransition("t1");
				this.t2 = com.GetTransition("t2");
				this.t3 = com.GetTransition("t3");
				this.t4 = com.GetTransition("t4");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			// Base disposal comes first. Then the GObjectHelper entry keyed by self is removed
			// while self is still set.
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.longControl = null;
			this.longIconControl = null;
			this.btn_1 = null;
			this.btn_2 = null;
			this.btn_3 = null;
			this.btn_4 = null;
			this.btn_5 = null;
			this.Times = null;
			this.long_spine = null;
			this.long_icon = null;
			this.spineAnim = null;
			this.btn_6 = null;
			this.btn_7 = null;
			this.btn_8 = null;
			this.btn_9 = null;
			this.btn_10 = null;
			this.buttons = null;
			this.t0 = null;
			this.t1 = null;
			this.t2 = null;
			this.t3 = null;
			this.t4 = null;
		}
	}
}
