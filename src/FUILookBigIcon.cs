/*
 * Wraps the Common package's LookBigIcon component, which holds two nested button wrappers and a
 * tip text. Awake builds FUIBtn_BigIcon and FUIBtn_Skip over the named children, so the nested
 * wrappers belong to this one and are disposed with it. The plain text field is only dropped. All
 * creation paths reach Awake through ComponentFactory and the awake system.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILookBigIconAwakeSystem : AwakeSystem<FUILookBigIcon, GObject> 
	{
		public override void Awake(FUILookBigIcon self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUILookBigIcon : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "LookBigIcon";
		public GComponent self;
		public FUIBtn_BigIcon Icon;
		public FUIBtn_Skip block;
		public GTextField tip;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUILookBigIcon CreateInstance()
		{
			return ComponentFactory.Create<FUILookBigIcon, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUILookBigIcon> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILookBigIcon> tcs = new ETTaskCompletionSource<FUILookBigIcon>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUILookBigIcon, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUILookBigIcon Create(GObject go)
		{
			return ComponentFactory.Create<FUILookBigIcon, GObject>(go, false);
		}

		public static FUILookBigIcon GetFromPool(GObject go)
		{
			FUILookBigIcon fui = GObjectHelper.Get<FUILookBigIcon>(go);
			if (fui == null)
			{
				fui = FUILookBigIcon.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			// A blank Name becomes the Id as text, so Id 7 gives "7".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// The child wrappers are made with Create rather than GetFromPool, so they are new
				// entities owned by this wrapper.
				this.Icon = FUIBtn_BigIcon.Create(com.GetChild("Icon"));
				this.block = FUIBtn_Skip.Create(com.GetChild("block"));
				this.tip = (FairyGUI.GTextField)com.GetChild("tip");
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
			// Each nested wrapper is disposed before its reference is cleared, since Awake created
			// it for this wrapper.
			this.Icon .Dispose();
			this.Icon  = null;
			this.block .Dispose();
			this.block  = null;
			this.tip  = null;
		}
	}
}
