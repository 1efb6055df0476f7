/*
 * Wraps the Slots_WL help-content component as an FUI entity. It holds a controller c1, a nested
 * FUISlotsHelpYaFen wrapper, twenty-three text fields WL_Help_1 to WL_Help_23 and a group named
 * Help. Awake binds the GObject, registers the wrapper with GObjectHelper and fetches every part
 * by its name in the component. Dispose unregisters the wrapper, disposes the nested wrapper and
 * clears the rest. The help page wrapper builds this one as its help child and disposes it in its
 * own Dispose, so its lifetime normally ends with that page.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_Help_ContentAwakeSystem : AwakeSystem<FUIWL_Help_Content, GObject>
	{
		public override void Awake(FUIWL_Help_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWL_Help_Content: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WL_Help_Content";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller c1;
		public FUISlotsHelpYaFen YaFen;
		/// <summary>
		/// Text fields numbered 1 through 23; each is bound to the child of the same name in Awake
		/// and cleared in Dispose.
		/// </summary>
		public FairyGUI.GTextField WL_Help_1;
		public FairyGUI.GTextField WL_Help_2;
		public FairyGUI.GTextField WL_Help_3;
		public FairyGUI.GTextField WL_Help_4;
		public FairyGUI.GTextField WL_Help_5;
		public FairyGUI.GTextField WL_Help_6;
		public FairyGUI.GTextField WL_Help_7;
		public FairyGUI.GTextField WL_Help_8;
		public FairyGUI.GTextField WL_Help_9;
		public FairyGUI.GTextField WL_Help_10;
		public FairyGUI.GTextField WL_Help_11;
		public FairyGUI.GTextField WL_Help_12;
		public FairyGUI.GTextField WL_Help_13;
		public FairyGUI.GTextField WL_Help_14;
		public FairyGUI.GTextField WL_Help_15;
		public FairyGUI.GTextField WL_Help_16;
		public FairyGUI.GTextField WL_Help_17;
		public FairyGUI.GTextField WL_Help_18;
		public FairyGUI.GTextField WL_Help_19;
		public FairyGUI.GTextField WL_Help_20;
		public FairyGUI.GTextField WL_Help_21;
		public FairyGUI.GTextField WL_Help_22;
		public FairyGUI.GTextField WL_Help_23;
		/// <summary>
		/// Help is a FairyGUI GGroup, which is itself a child of the component, so it is looked up
		/// with GetChild like the text fields.
		/// </summary>
		public FairyGUI.GGroup Help;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_Help_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_Help_Content, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWL_Help_Content> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWL_Help_Content> tcs = new ETTaskCompletionSource<FUIWL_Help_Content>();
			
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_Help_Content, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWL_Help_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_Help_Content,GObject>(go);
		}

		public static FUIWL_Help_Content GetFromPool(GObject go)
		{
			FUIWL_Help_Content fui = GObjectHelper.Get<FUIWL_Help_Content>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			// A Name that is already set is kept; a blank or whitespace-only Name becomes the Id
			// as text.
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			// Registration comes first so that GObjectHelper can map this GObject back to the
			// wrapper, which GetFromPool relies on.
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				c1 = com.GetController("c1");
				// Unlike the text fields, YaFen gets its own FUI wrapper through its factory, so
				// Dispose must dispose it separately.
				YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
				// Each cast expects a text field. A child with that name but another type would
				// throw, while a missing child yields null and the cast passes the null through.
				WL_Help_1 = (FairyGUI.GTextField)com.GetChild("WL_Help_1");
				WL_Help_2 = (FairyGUI.GTextField)com.GetChild("WL_Help_2");
				WL_Help_3 = (FairyGUI.GTextField)com.GetChild("WL_Help_3");
				WL_Help_4 = (FairyGUI.GTextField)com.GetChild("WL_Help_4");
				WL_Help_5 = (FairyGUI.GTextField)com.GetChild("WL_Help_5");
				WL_Help_6 = (FairyGUI.GTextField)com.GetChild("WL_Help_6");
				WL_Help_7 = (FairyGUI.GTextField)com.GetChild("WL_Help_7");
				WL_Help_8 = (FairyGUI.GTextField)com.GetChild("WL_Help_8");
				WL_Help_9 = (FairyGUI.GTextField)com.GetChild("WL_Help_9");
				WL_Help_10 = (FairyGUI.GTextField)com.GetChild("WL_Help_10");
				WL_Help_11 = (FairyGUI.GTextField)com.GetChild("WL_Help_11");
				WL_Help_12 = (FairyGUI.GTextField)com.GetChild("WL_Help_12");
				WL_Help_13 = (FairyGUI.GTextField)com.GetChild("WL_Help_13");
				WL_Help_14 = (FairyGUI.GTextField)com.GetChild("WL_Help_14");
				WL_Help_15 = (FairyGUI.GTextField)com.GetChild("WL_Help_15");
				WL_Help_16 = (FairyGUI.GTextField)com.GetChild("WL_Help_16");
				WL_Help_17 = (FairyGUI.GTextField)com.GetChild("WL_Help_17");
				WL_Help_18 = (FairyGUI.GTextField)com.GetChild("WL_Help_18");
				WL_Help_19 = (FairyGUI.GTextField)com.GetChild("WL_Help_19");
				WL_Help_20 = (FairyGUI.GTextField)com.GetChild("WL_Help_20");
				WL_Help_21 = (FairyGUI.GTextField)com.GetChild("WL_Help_21");
				WL_Help_22 = (FairyGUI.GTextField)com.GetChild("WL_Help_22");
				WL_Help_23 = (FairyGUI.GTextField)com.GetChild("WL_Help_23");
				Help = (FairyGUI.GGroup)com.GetChild("Help");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			// Removing the registry entry stops GetFromPool from handing back this wrapper for the
			// same GObject.
			GObjectHelper.Remove(this.self);
			this.self = null;
			c1 = null;
			// Only YaFen is an FUI entity here, so it alone is disposed. The controller, text
			// fields and group are plain FairyGUI references and are only set to null.
			YaFen.Dispose();
			YaFen = null;
			WL_Help_1 = null;
			WL_Help_2 = null;
			WL_Help_3 = null;
			WL_Help_4 = null;
			WL_Help_5 = null;
			WL_Help_6 = null;
			WL_Help_7 = null;
			WL_Help_8 = null;
			WL_Help_9 = null;
			WL_Help_10 = null;
			WL_Help_11 = null;
			WL_Help_12 = null;
			WL_Help_13 = null;
			WL_Help_14 = null;
			WL_Help_15 = null;
			WL_Help_16 = null;
			WL_Help_17 = null;
			WL_Help_18 = null;
			WL_Help_19 = null;
			WL_Help_20 = null;
			WL_Help_21 = null;
			WL_Help_22 = null;
			WL_Help_23 = null;
			Help = null;
		}

	}
}
