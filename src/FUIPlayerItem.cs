/*
 * Wraps the PlayerItem component of mmjl@MmjlGame: one player entry with PlayerState, bgControl
 * and voice controllers, the userInfo and none groups with their text fields, a gold_pos graph,
 * and two nested wrappers. Icon is built through FUIBtn_Icon.Create and voiceMain through
 * FUIMmjl_Voice.Create, which in turn wraps its own speaking child, so one PlayerItem owns a small
 * tree of entities. Dispose disposes Icon and voiceMain, and voiceMain in turn disposes its
 * VoiceMove wrapper.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPlayerItemAwakeSystem : AwakeSystem<FUIPlayerItem, GObject>
	{
		public override void Awake(FUIPlayerItem self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIPlayerItem: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "PlayerItem";
		public GComponent self;
		public Controller PlayerState;
		public Controller bgControl;
		public Controller voice;
		public FUIBtn_Icon Icon;
		public GImage info_bg;
		public GTextField goldNum;
		public GTextField nickName;
		public GTextField winGoldNum;
		public GGroup userInfo;
		public GImage info_bg_none;
		public GTextField defaultGold;
		public GTextField waitToJoinText;
		public GGroup none;
		public FUIMmjl_Voice voiceMain;
		public GGraph gold_pos;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIPlayerItem CreateInstance() { return ComponentFactory.Create<FUIPlayerItem, GObject>(CreateGObject()); }
		public static ETTask<FUIPlayerItem> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIPlayerItem> tcs = new ETTaskCompletionSource<FUIPlayerItem>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIPlayerItem, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIPlayerItem Create(GObject go) { return ComponentFactory.Create<FUIPlayerItem, GObject>(go); }
		public static FUIPlayerItem GetFromPool(GObject go)
		{
			// Returns the entity that Awake registered for go if one exists, so the same GObject
			// keeps one wrapper along with its nested wrappers.
			FUIPlayerItem retObj = GObjectHelper.Get<FUIPlayerItem>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			// The cast requires a component, and the nested wrappers below are created only when
			// asCom is non-null.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				PlayerState = com.GetController("PlayerState");
				bgControl = com.GetController("bgControl");
				voice = com.GetController("voice");
				Icon = FUIBtn_Icon.Create(com.GetChild("Icon"));
				info_bg = (GImage)com.GetChild("info_bg");
				goldNum = (GTextField)com.GetChild("goldNum");
				nickName = (GTextField)com.GetChild("nickName");
				winGoldNum = (GTextField)com.GetChild("winGoldNum");
				userInfo = (GGroup)com.GetChild("userInfo");
				info_bg_none = (GImage)com.GetChild("info_bg_none");
				defaultGold = (GTextField)com.GetChild("defaultGold");
				waitToJoinText = (GTextField)com.GetChild("waitToJoinText");
				none = (GGroup)com.GetChild("none");
				// The voiceMain child gets a FUIMmjl_Voice, whose Awake creates a further
				// FUIMmjl_VoiceMove for its speaking child.
				voiceMain = FUIMmjl_Voice.Create(com.GetChild("voiceMain"));
				gold_pos = (GGraph)com.GetChild("gold_pos");
			}
		}
		public override void Dispose()
		{
			// Later calls stop here, so the nested wrappers are disposed only once.
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			PlayerState = null;
			bgControl = null;
			voice = null;
			Icon.Dispose(); Icon = null;
			info_bg = null;
			goldNum = null;
			nickName = null;
			winGoldNum = null;
			userInfo = null;
			info_bg_none = null;
			defaultGold = null;
			waitToJoinText = null;
			none = null;
			// Disposes the voice wrapper and, through it, the VoiceMove wrapper it owns.
			voiceMain.Dispose(); voiceMain = null;
			gold_pos = null;
		}
	}
}
