/*
 * Wraps the "FFFHelp" component of the Slots_FFF@FFFGame package, exposing its BaseWindow child as
 * an FUIWindow_Help and its help child as an FUIFFF_Help_Content. Creation, whether synchronous,
 * asynchronous or from the pool, ends in ComponentFactory and Awake(go). Awake registers the
 * wrapper with GObjectHelper and creates the two child wrappers. Dispose also disposes those
 * children, so this wrapper owns them.
 */
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFFFHelpAwakeSystem : AwakeSystem<FUIFFFHelp, GObject>
	{
		public override void Awake(FUIFFFHelp self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIFFFHelp : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFFHelp";
		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUIFFF_Help_Content help;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIFFFHelp CreateInstance() => (FUIFFFHelp) ComponentFactory.Create<FUIFFFHelp, GObject>(CreateGObject());
		/// <summary>
		/// The returned task completes only when the package's asynchronous creation callback runs,
		/// and its result is the wrapper built from the GObject that callback delivers.
		/// </summary>
		public static ETTask<FUIFFFHelp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFFHelp> tcs = new ETTaskCompletionSource<FUIFFFHelp>();
			CreateGObjectAsync(go =>
			{
			 	tcs.SetResult(ComponentFactory.Create<FUIFFFHelp, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIFFFHelp Create(GObject go)
		{
			return (FUIFFFHelp) ComponentFactory.Create<FUIFFFHelp, GObject>(go);
		}
		public static FUIFFFHelp GetFromPool(GObject go)
		{
			FUIFFFHelp p = GObjectHelper.Get<FUIFFFHelp>(go);
			if(p==null)
			{
				p = Create(go);
			}
			p.isFromFGUIPool = true;
			return p;
		}
		public void Awake(GObject go)
		{
			if(go==null) return;
			this.GObject = go;
			
			// 若没有设定 Name，则使用 Id 作为 Name
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
			
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Each child is looked up by its name in the package and gets its own wrapper
				// through that type's Create method.
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				help = FUIFFF_Help_Content.Create(com.GetChild("help"));
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			self = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			help.Dispose();
			help = null;
		}
	}
}
