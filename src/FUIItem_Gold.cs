/*
 * Wraps a FairyGUI component from the Common package as an entity that holds its title text field.
 * Instances come from the package, either synchronously or through a callback, from an existing
 * GObject, or from the lookup registry. Every path goes through ComponentFactory, whose awake
 * system calls Awake to bind the field. Awake and Dispose pair up on GObjectHelper: one registers
 * the component and the other removes it.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GoldAwakeSystem : AwakeSystem<FUIItem_Gold, GObject> 
	{
		public override void Awake(FUIItem_Gold self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Gold : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Item_Gold";
		public GComponent self;
		public GTextField title;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Gold, GObject>(CreateGObject(), false);
		}

		/// <summary>
		/// The task completes only when the package's async callback fires, and its result is the
		/// wrapper built from the loaded object.
		/// </summary>
		public static ETTask<FUIItem_Gold> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Gold> tcs = new ETTaskCompletionSource<FUIItem_Gold>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Gold, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIItem_Gold Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Gold, GObject>(go, false);
		}

		/// <summary>
		/// Reuses the wrapper already registered for go and creates one only when none exists; the
		/// pool flag is set in both cases.
		/// </summary>
		public static FUIItem_Gold GetFromPool(GObject go)
		{
			FUIItem_Gold fui = GObjectHelper.Get<FUIItem_Gold>(go);
			if (fui == null)
			{
				fui = FUIItem_Gold.Create(go);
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.title = (FairyGUI.GTextField)com.GetChild("title");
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
			this.title  = null;
		}
	}
}
