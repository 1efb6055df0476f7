/*
 * Wraps the Mmjl_VoiceMove component, a progress bar, and exposes its playVoice transition.
 * FUIMmjl_Voice builds it through Create for its speaking child. Otherwise it follows the shared
 * pattern: ComponentFactory.Create triggers Awake, Awake registers the GObject with GObjectHelper,
 * and Dispose removes that entry.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMmjl_VoiceMoveAwakeSystem : AwakeSystem<FUIMmjl_VoiceMove, GObject>
	{
		public override void Awake(FUIMmjl_VoiceMove self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMmjl_VoiceMove: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "Mmjl_VoiceMove";
		public GProgressBar self;
		public Transition playVoice;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIMmjl_VoiceMove CreateInstance() { return ComponentFactory.Create<FUIMmjl_VoiceMove, GObject>(CreateGObject()); }
		public static ETTask<FUIMmjl_VoiceMove> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIMmjl_VoiceMove> tcs = new ETTaskCompletionSource<FUIMmjl_VoiceMove>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMmjl_VoiceMove, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIMmjl_VoiceMove Create(GObject go) { return ComponentFactory.Create<FUIMmjl_VoiceMove, GObject>(go); }
		public static FUIMmjl_VoiceMove GetFromPool(GObject go)
		{
			FUIMmjl_VoiceMove retObj = GObjectHelper.Get<FUIMmjl_VoiceMove>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			// Here self is typed as GProgressBar, so the cast fails for any other object type.
			self = (GProgressBar)go;
			GObjectHelper.Add(self, this);
			// A progress bar is still a component, so asCom returns it and the transition lookup
			// runs.
			var com = go.asCom;
			if (com != null)
			{
				playVoice = com.GetTransition("playVoice");
			}
		}
		public override void Dispose()
		{
			// Later calls return here, so the GObjectHelper entry is removed only once.
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			playVoice = null;
		}
	}
}
