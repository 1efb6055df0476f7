/*
 * Wraps the Mmjl_Voice component of mmjl@MmjlGame and binds its state controller, the Btn_Voice
 * loader and the speaking child, which gets its own FUIMmjl_VoiceMove wrapper. Awake is reached
 * through the awake system; it registers the GObject for GetFromPool and creates that nested
 * wrapper. Dispose disposes the nested wrapper, so disposing this voice widget also releases the
 * VoiceMove entity and its registration.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMmjl_VoiceAwakeSystem : AwakeSystem<FUIMmjl_Voice, GObject>
	{
		public override void Awake(FUIMmjl_Voice self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMmjl_Voice: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "Mmjl_Voice";
		public GComponent self;
		public Controller state;
		public FUIMmjl_VoiceMove speaking;
		public GLoader Btn_Voice;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIMmjl_Voice CreateInstance() { return ComponentFactory.Create<FUIMmjl_Voice, GObject>(CreateGObject()); }
		public static ETTask<FUIMmjl_Voice> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIMmjl_Voice> tcs = new ETTaskCompletionSource<FUIMmjl_Voice>();
			
			// The wrapper is created inside the callback, and the task is completed with it.
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMmjl_Voice, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIMmjl_Voice Create(GObject go) { return ComponentFactory.Create<FUIMmjl_Voice, GObject>(go); }
		public static FUIMmjl_Voice GetFromPool(GObject go)
		{
			FUIMmjl_Voice retObj = GObjectHelper.Get<FUIMmjl_Voice>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
				// FUIMmjl_VoiceMove casts this child to GProgressBar in its Awake, so the child
				// must be a progress bar.
				speaking = FUIMmjl_VoiceMove.Create(com.GetChild("speaking"));
				Btn_Voice = (GLoader)com.GetChild("Btn_Voice");
			}
		}
		public override void Dispose()
		{
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			state = null;
			// This nested wrapper is owned, so it is disposed here rather than just dereferenced
			// like the controller and loader.
			speaking.Dispose(); speaking = null;
			Btn_Voice = null;
		}
	}
}
