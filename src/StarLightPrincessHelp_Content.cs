/*
 * Wraps the help content page of the StarLightPrincess package and exposes a nested
 * FUISlotsHelpYaFen wrapper, twenty text fields and a group, all looked up by child name. Awake is
 * reached through the awake system whenever a factory creates the wrapper. It pairs the FairyGUI
 * object with this wrapper in GObjectHelper and then binds each child. Dispose undoes that pairing
 * and disposes the nested YaFen wrapper, because it is a separate component. It only nulls the
 * other references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIStarLightPrincessHelp_ContentAwakeSystem : AwakeSystem<FUIStarLightPrincessHelp_Content,GObject>
	{
		public override void Awake(FUIStarLightPrincessHelp_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIStarLightPrincessHelp_Content : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincessHelp_Content";
		
		public GComponent self;
		
		/// <summary>
		/// Separate component created in Awake from the child named YaFen; Dispose must dispose it,
		/// not just clear the field.
		/// </summary>
		public FUISlotsHelpYaFen YaFen;
		
		/// <summary>
		/// Each of Zeus_Help_1 to Zeus_Help_20 is bound in Awake from the child with the same name
		/// and cast to GTextField, so each of those children must be a text field in the package.
		/// </summary>
		public GTextField Zeus_Help_1;
		
		public GTextField Zeus_Help_2;
		
		public GTextField Zeus_Help_3;
		
		public GTextField Zeus_Help_4;
		
		public GTextField Zeus_Help_5;
		
		public GTextField Zeus_Help_6;
		
		public GTextField Zeus_Help_7;
		
		public GTextField Zeus_Help_8;
		
		public GTextField Zeus_Help_9;
		
		public GTextField Zeus_Help_10;
		
		public GTextField Zeus_Help_11;
		
		public GTextField Zeus_Help_12;
		
		public GTextField Zeus_Help_13;
		
		public GTextField Zeus_Help_14;
		
		public GTextField Zeus_Help_15;
		
		public GTextField Zeus_Help_16;
		
		public GTextField Zeus_Help_17;
		
		public GTextField Zeus_Help_18;
		
		public GTextField Zeus_Help_19;
		
		public GTextField Zeus_Help_20;
		
		/// <summary>
		/// Group bound from the child named Help; the cast requires that child to be a GGroup.
		/// </summary>
		public GGroup Help;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIStarLightPrincessHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincessHelp_Content, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincessHelp_Content> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincessHelp_Content> tcs = new ETTaskCompletionSource<FUIStarLightPrincessHelp_Content>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincessHelp_Content, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIStarLightPrincessHelp_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincessHelp_Content, GObject>(go);
		}
		
		public static FUIStarLightPrincessHelp_Content GetFromPool(GObject go)
		{
			// Reuses the wrapper that Awake registered for go, so calling this twice with the same
			// object returns the same instance.
			FUIStarLightPrincessHelp_Content fui= GObjectHelper.Get<FUIStarLightPrincessHelp_Content>(go);
			if(fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}
	
		public void Awake(GObject go)
		{	
			if(go == null)
			{
				return;
			}
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = Id.ToString();
			}

			// GetFromPool looks up the pairing added here and Dispose removes it; without it,
			// GetFromPool would create a duplicate wrapper for the same object.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
			this.Zeus_Help_1 = (GTextField)com.GetChild("Zeus_Help_1");
			this.Zeus_Help_2 = (GTextField)com.GetChild("Zeus_Help_2");
			this.Zeus_Help_3 = (GTextField)com.GetChild("Zeus_Help_3");
			this.Zeus_Help_4 = (GTextField)com.GetChild("Zeus_Help_4");
			this.Zeus_Help_5 = (GTextField)com.GetChild("Zeus_Help_5");
			this.Zeus_Help_6 = (GTextField)com.GetChild("Zeus_Help_6");
			this.Zeus_Help_7 = (GTextField)com.GetChild("Zeus_Help_7");
			this.Zeus_Help_8 = (GTextField)com.GetChild("Zeus_Help_8");
			this.Zeus_Help_9 = (GTextField)com.GetChild("Zeus_Help_9");
			this.Zeus_Help_10 = (GTextField)com.GetChild("Zeus_Help_10");
			this.Zeus_Help_11 = (GTextField)com.GetChild("Zeus_Help_11");
			this.Zeus_Help_12 = (GTextField)com.GetChild("Zeus_Help_12");
			this.Zeus_Help_13 = (GTextField)com.GetChild("Zeus_Help_13");
			this.Zeus_Help_14 = (GTextField)com.GetChild("Zeus_Help_14");
			this.Zeus_Help_15 = (GTextField)com.GetChild("Zeus_Help_15");
			this.Zeus_Help_16 = (GTextField)com.GetChild("Zeus_Help_16");
			this.Zeus_Help_17 = (GTextField)com.GetChild("Zeus_Help_17");
			this.Zeus_Help_18 = (GTextField)com.GetChild("Zeus_Help_18");
			this.Zeus_Help_19 = (GTextField)com.GetChild("Zeus_Help_19");
			this.Zeus_Help_20 = (GTextField)com.GetChild("Zeus_Help_20");
			this.Help = (GGroup)com.GetChild("Help");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// base.Dispose runs first, and the IsDisposed guard above makes later calls return
			// immediately, so this path disposes YaFen at most once.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.YaFen.Dispose();
			this.YaFen = null;
			this.Zeus_Help_1 = null;
			this.Zeus_Help_2 = null;
			this.Zeus_Help_3 = null;
			this.Zeus_Help_4 = null;
			this.Zeus_Help_5 = null;
			this.Zeus_Help_6 = null;
			this.Zeus_Help_7 = null;
			this.Zeus_Help_8 = null;
			this.Zeus_Help_9 = null;
			this.Zeus_Help_10 = null;
			this.Zeus_Help_11 = null;
			this.Zeus_Help_12 = null;
			this.Zeus_Help_13 = null;
			this.Zeus_Help_14 = null;
			this.Zeus_Help_15 = null;
			this.Zeus_Help_16 = null;
			this.Zeus_Help_17 = null;
			this.Zeus_Help_18 = null;
			this.Zeus_Help_19 = null;
			this.Zeus_Help_20 = null;
			this.Help = null;
		}
	}
}
