/*
 * Wraps the Slots_Zeus component "ZeusHelp_Content", which holds twenty help text fields, a Help
 * group and a nested FUISlotsHelpYaFen wrapper. The awake system forwards the GObject to Awake.
 * Awake binds it, registers this wrapper with GObjectHelper, wraps YaFen through its own Create
 * and fetches every other child by its exact name. Dispose unregisters the wrapper, disposes
 * YaFen, and nulls each handle so no reference to the FairyGUI objects remains. FUIZeusHelp
 * creates this wrapper for its help child and disposes it with itself.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeusHelp_ContentAwakeSystem : AwakeSystem<FUIZeusHelp_Content, GObject>
	{
		public override void Awake(FUIZeusHelp_Content self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIZeusHelp_Content : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "ZeusHelp_Content";
		public GComponent self;
		/// <summary>
		/// Owned by this wrapper: created in Awake and disposed in Dispose.
		/// </summary>
		public FUISlotsHelpYaFen YaFen;
		/// <summary>
		/// Zeus_Help_1 through Zeus_Help_20 map one-to-one onto children with the same names; a
		/// name that is missing leaves its field null.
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
		/// A GGroup is a grouping node in FairyGUI, so this field holds a handle to the grouping
		/// rather than to a text field.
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
		
		public static FUIZeusHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIZeusHelp_Content, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIZeusHelp_Content> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeusHelp_Content>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeusHelp_Content, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIZeusHelp_Content Create(GObject go)
		{
            return ComponentFactory.Create<FUIZeusHelp_Content, GObject>(go);
		}
		
		public static FUIZeusHelp_Content GetFromPool(GObject go)
		{
			// The lookup keys on the GObject itself, so a GObject reused with this wrapper still
			// registered gets the same wrapper back.
			FUIZeusHelp_Content ui = GObjectHelper.Get<FUIZeusHelp_Content>(go);
			if(ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// A name given before Awake is kept; only a blank name is replaced by the Id.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			// Registration happens before the children are looked up, so the mapping exists even
			// if a later child cast throws.
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// YaFen is wrapped first through its own Create, unlike the plain casts that
				// follow.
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
				// Casting to GGroup throws if the child named Help exists but is of another type.
				this.Help = (GGroup)com.GetChild("Help");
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
			this.self = null;
			// Only YaFen is disposed; the text fields and the group belong to the FairyGUI
			// component and are just dereferenced.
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
