/*
 * Wraps the DFDC_Help_Content component of the Slots_DFDC@DFDCGame package: fourteen text fields,
 * a group and a nested FUISlotsHelpYaFen wrapper. The AwakeSystem forwards the ET Awake event to
 * the instance's Awake. That method stores the GObject, registers this wrapper on it and binds
 * each child by its editor name. The factories create the FairyGUI object synchronously or
 * asynchronously through a completion source, or wrap a given GObject, and GetFromPool reuses a
 * wrapper already on the object. Dispose tears down the nested YaFen wrapper as well as clearing
 * the cached references.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_Help_ContentAwakeSystem : AwakeSystem<FUIDFDC_Help_Content, FairyGUI.GObject>
	{
		public override void Awake(FUIDFDC_Help_Content self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUIDFDC_Help_Content : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDC_Help_Content";
		public GComponent self;
		public FUISlotsHelpYaFen YaFen;
		public FairyGUI.GTextField DFDC_Help_1;
		public FairyGUI.GTextField DFDC_Help_2;
		public FairyGUI.GTextField DFDC_Help_3;
		public FairyGUI.GTextField DFDC_Help_4;
		public FairyGUI.GTextField DFDC_Help_5;
		public FairyGUI.GTextField DFDC_Help_6;
		public FairyGUI.GTextField DFDC_Help_7;
		public FairyGUI.GTextField DFDC_Help_8;
		public FairyGUI.GTextField DFDC_Help_9;
		public FairyGUI.GTextField DFDC_Help_10;
		public FairyGUI.GTextField DFDC_Help_11;
		public FairyGUI.GTextField DFDC_Help_12;
		public FairyGUI.GTextField DFDC_Help_13;
		public FairyGUI.GTextField DFDC_Help_14;
		public FairyGUI.GGroup Help;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIDFDC_Help_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_Help_Content, GObject>(CreateGObject());
		}
		public static ETTask<FUIDFDC_Help_Content> CreateInstanceAsync(Entity domain)
		{
			// The task completes only when FairyGUI calls back with the created object, and the
			// wrapper is built inside that callback.
			ETTaskCompletionSource<FUIDFDC_Help_Content> tcs = new ETTaskCompletionSource<FUIDFDC_Help_Content>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_Help_Content, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIDFDC_Help_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_Help_Content, GObject>(go);
		}
		public static FUIDFDC_Help_Content GetFromPool(GObject go)
		{
			FUIDFDC_Help_Content ui = go.Get<FUIDFDC_Help_Content>();
			if(ui == null)
			{
				ui = FUIDFDC_Help_Content.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The cast requires go to be a GComponent; any other GObject makes it throw
			// InvalidCastException.
			this.self = (FairyGUI.GComponent)go;
			this.self.Add(this);
			{
				var obj = go.asCom;
				if(obj != null)
				{
					
					// YaFen gets its own entity built from the child object, so it has its own
					// lifetime and has to be disposed explicitly in Dispose.
					this.YaFen = FUISlotsHelpYaFen.Create(obj.GetChild("YaFen"));
					// Each child is looked up by the name it has in the package. FairyGUI returns
					// null for an unknown name, which leaves the field null, while a child of
					// another type makes the cast throw.
					this.DFDC_Help_1 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_1"));
					this.DFDC_Help_2 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_2"));
					this.DFDC_Help_3 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_3"));
					this.DFDC_Help_4 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_4"));
					this.DFDC_Help_5 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_5"));
					this.DFDC_Help_6 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_6"));
					this.DFDC_Help_7 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_7"));
					this.DFDC_Help_8 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_8"));
					this.DFDC_Help_9 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_9"));
					this.DFDC_Help_10 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_10"));
					this.DFDC_Help_11 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_11"));
					this.DFDC_Help_12 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_12"));
					this.DFDC_Help_13 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_13"));
					this.DFDC_Help_14 = (FairyGUI.GTextField)(obj.GetChild("DFDC_Help_14"));
					this.Help = (FairyGUI.GGroup)(obj.GetChild("Help"));
				}
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			this.self.Remove();
			this.self = null;
			// The nested wrapper is disposed before its reference is dropped; the text fields and
			// the group are only nulled.
			this.YaFen.Dispose();
			this.YaFen = null;
			this.DFDC_Help_1 = null;
			this.DFDC_Help_2 = null;
			this.DFDC_Help_3 = null;
			this.DFDC_Help_4 = null;
			this.DFDC_Help_5 = null;
			this.DFDC_Help_6 = null;
			this.DFDC_Help_7 = null;
			this.DFDC_Help_8 = null;
			this.DFDC_Help_9 = null;
			this.DFDC_Help_10 = null;
			this.DFDC_Help_11 = null;
			this.DFDC_Help_12 = null;
			this.DFDC_Help_13 = null;
			this.DFDC_Help_14 = null;
			this.Help = null;
		}


	}
}
