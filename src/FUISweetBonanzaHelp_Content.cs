/*
 * Wraps the SweetBonanzaHelp_Content component of the Slots_SweetBonanza package. It holds a
 * nested YaFen component with its own wrapper, twenty text fields named Sweet_Help_1 to
 * Sweet_Help_21 without 12, and a group named Help. The AwakeSystem passes the GObject from
 * ComponentFactory.Create to Awake, which binds and registers this wrapper in GObjectHelper and
 * fetches every child by name. Dispose unregisters it, disposes the YaFen wrapper it created and
 * clears the other references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanzaHelp_ContentAwakeSystem : AwakeSystem<FUISweetBonanzaHelp_Content, GObject>
	{
		public override void Awake(FUISweetBonanzaHelp_Content self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanzaHelp_Content : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanzaHelp_Content";
		
		public GComponent self;
		/// <summary>
		/// This wrapper is built by this class in Awake, so this class also disposes it.
		/// </summary>
		public FUISlotsHelpYaFen YaFen;
		public GTextField Sweet_Help_1;
		public GTextField Sweet_Help_2;
		public GTextField Sweet_Help_3;
		public GTextField Sweet_Help_4;
		public GTextField Sweet_Help_5;
		public GTextField Sweet_Help_6;
		public GTextField Sweet_Help_7;
		public GTextField Sweet_Help_8;
		public GTextField Sweet_Help_9;
		public GTextField Sweet_Help_10;
		public GTextField Sweet_Help_11;
		public GTextField Sweet_Help_13;
		public GTextField Sweet_Help_14;
		public GTextField Sweet_Help_15;
		public GTextField Sweet_Help_16;
		public GTextField Sweet_Help_17;
		public GTextField Sweet_Help_18;
		public GTextField Sweet_Help_19;
		public GTextField Sweet_Help_20;
		public GTextField Sweet_Help_21;
		/// <summary>
		/// Held as a GGroup; the cast in Awake throws if the child named Help is of another type.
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

		public static FUISweetBonanzaHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanzaHelp_Content, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUISweetBonanzaHelp_Content> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanzaHelp_Content> tcs = new ETTaskCompletionSource<FUISweetBonanzaHelp_Content>();
			// Completion is driven by the package callback, so awaiting the task waits for the
			// asynchronous load to deliver the object.
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanzaHelp_Content, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUISweetBonanzaHelp_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanzaHelp_Content, GObject>(go, false);
		}

		public static FUISweetBonanzaHelp_Content GetFromPool(GObject go)
		{
			// GObjectHelper returns the wrapper an earlier Awake registered for this object, or
			// null. On null a new wrapper is created, and its own Awake registers it.
			var fui = GObjectHelper.Get<FUISweetBonanzaHelp_Content>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			GObject = go;
			// A blank or whitespace-only Name is replaced by the entity Id as text.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent) go;
			GObjectHelper.Add(this.self, this);

			// asCom gives the same object as a component; the block below is skipped if that is
			// null.
			var com = go.asCom;
			if (com != null)
			{
			// YaFen gets a wrapper of its own through FUISlotsHelpYaFen.Create, unlike the plain
			// text fields, which are only cast.
			this.YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
				// A name absent from the component leaves its field null rather than failing here.
				this.Sweet_Help_1 = (GTextField)com.GetChild("Sweet_Help_1");
				this.Sweet_Help_2 = (GTextField)com.GetChild("Sweet_Help_2");
				this.Sweet_Help_3 = (GTextField)com.GetChild("Sweet_Help_3");
				this.Sweet_Help_4 = (GTextField)com.GetChild("Sweet_Help_4");
				this.Sweet_Help_5 = (GTextField)com.GetChild("Sweet_Help_5");
				this.Sweet_Help_6 = (GTextField)com.GetChild("Sweet_Help_6");
				this.Sweet_Help_7 = (GTextField)com.GetChild("Sweet_Help_7");
				this.Sweet_Help_8 = (GTextField)com.GetChild("Sweet_Help_8");
				this.Sweet_Help_9 = (GTextField)com.GetChild("Sweet_Help_9");
				this.Sweet_Help_10 = (GTextField)com.GetChild("Sweet_Help_10");
				this.Sweet_Help_11 = (GTextField)com.GetChild("Sweet_Help_11");
				this.Sweet_Help_13 = (GTextField)com.GetChild("Sweet_Help_13");
				this.Sweet_Help_14 = (GTextField)com.GetChild("Sweet_Help_14");
				this.Sweet_Help_15 = (GTextField)com.GetChild("Sweet_Help_15");
				this.Sweet_Help_16 = (GTextField)com.GetChild("Sweet_Help_16");
				this.Sweet_Help_17 = (GTextField)com.GetChild("Sweet_Help_17");
				this.Sweet_Help_18 = (GTextField)com.GetChild("Sweet_Help_18");
				this.Sweet_Help_19 = (GTextField)com.GetChild("Sweet_Help_19");
				this.Sweet_Help_20 = (GTextField)com.GetChild("Sweet_Help_20");
				this.Sweet_Help_21 = (GTextField)com.GetChild("Sweet_Help_21");
				this.Help = (GGroup)com.GetChild("Help");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			// Unregistering here keeps GetFromPool from handing out this disposed wrapper for the
			// same object.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.YaFen.Dispose();
			this.YaFen = null;
			// Clearing the text and group references does not destroy those objects; they remain
			// part of the component.
			this.Sweet_Help_1 = null;
			this.Sweet_Help_2 = null;
			this.Sweet_Help_3 = null;
			this.Sweet_Help_4 = null;
			this.Sweet_Help_5 = null;
			this.Sweet_Help_6 = null;
			this.Sweet_Help_7 = null;
			this.Sweet_Help_8 = null;
			this.Sweet_Help_9 = null;
			this.Sweet_Help_10 = null;
			this.Sweet_Help_11 = null;
			this.Sweet_Help_13 = null;
			this.Sweet_Help_14 = null;
			this.Sweet_Help_15 = null;
			this.Sweet_Help_16 = null;
			this.Sweet_Help_17 = null;
			this.Sweet_Help_18 = null;
			this.Sweet_Help_19 = null;
			this.Sweet_Help_20 = null;
			this.Sweet_Help_21 = null;
			this.Help = null;
		}
	}
}
