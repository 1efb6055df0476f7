/*
 * Wraps the RunCupItem component of mmjl@MmjlGame, which is a button, and exposes its
 * RunItemControl and CoverControl controllers, the bet loader, the cover image, the select graph
 * and the coverAlpha transition. Each ComponentFactory.Create goes through the awake system to
 * Awake, which binds the GObject, registers it with GObjectHelper and fetches the parts by name.
 * GetFromPool returns an existing registration before creating a new one, and Dispose removes the
 * registration and clears every reference.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIRunCupItemAwakeSystem : AwakeSystem<FUIRunCupItem, GObject>
	{
		public override void Awake(FUIRunCupItem self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIRunCupItem: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "RunCupItem";
		public GButton self;
		public Controller RunItemControl;
		public Controller CoverControl;
		public GLoader bet;
		public GImage cover;
		public GGraph select;
		public Transition coverAlpha;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIRunCupItem CreateInstance() { return ComponentFactory.Create<FUIRunCupItem, GObject>(CreateGObject()); }
		public static ETTask<FUIRunCupItem> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIRunCupItem> tcs = new ETTaskCompletionSource<FUIRunCupItem>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIRunCupItem, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIRunCupItem Create(GObject go) { return ComponentFactory.Create<FUIRunCupItem, GObject>(go); }
		public static FUIRunCupItem GetFromPool(GObject go)
		{
			FUIRunCupItem retObj = GObjectHelper.Get<FUIRunCupItem>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			// Here self is typed as GButton, so this cast throws for any object that is not a
			// button.
			self = (GButton)go;
			GObjectHelper.Add(self, this);
			// A button is also a component, so asCom still returns the object whose children are
			// looked up.
			var com = go.asCom;
			if (com != null)
			{
				RunItemControl = com.GetController("RunItemControl");
				CoverControl = com.GetController("CoverControl");
				bet = (GLoader)com.GetChild("bet");
				cover = (GImage)com.GetChild("cover");
				select = (GGraph)com.GetChild("select");
				// The transition comes from the component itself rather than from a child.
				coverAlpha = com.GetTransition("coverAlpha");
			}
		}
		public override void Dispose()
		{
			// Returns at once on repeated calls.
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			RunItemControl = null;
			CoverControl = null;
			bet = null;
			cover = null;
			select = null;
			coverAlpha = null;
		}
	}
}
