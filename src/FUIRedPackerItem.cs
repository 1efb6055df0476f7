/*
 * Wraps the RedPackerItem component of the Chat package: its WinKing controller, a nested
 * FUIBtn_Icon wrapper, and the name and money text fields. Awake resolves these after linking the
 * GObject to the entity. Dispose unlinks it, disposes the nested FUIBtn_Icon wrapper and clears
 * the rest.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIRedPackerItemAwakeSystem : AwakeSystem<FUIRedPackerItem, GObject> 
	{
		public override void Awake(FUIRedPackerItem self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIRedPackerItem: FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "RedPackerItem";
		
		public GComponent self;
		public Controller WinKing;
		public FUIBtn_Icon Btn_Icon;
		/// <summary>
		/// This lower-case name field is separate from the entity's Name property set in Awake,
		/// because C# names are case-sensitive.
		/// </summary>
		public GTextField name;
		public GTextField money;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIRedPackerItem CreateInstance()
		{
			return ComponentFactory.Create<FUIRedPackerItem, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIRedPackerItem> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRedPackerItem> tcs = new ETModel.ETTaskCompletionSource<FUIRedPackerItem>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIRedPackerItem, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUIRedPackerItem Create(GObject go)
		{
			return ComponentFactory.Create<FUIRedPackerItem, GObject>(go);
		}

		public static FUIRedPackerItem GetFromPool(GObject go)
		{
			FUIRedPackerItem component = GObjectHelper.Get<FUIRedPackerItem>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			Name = string.IsNullOrWhiteSpace(Name) ? Id.ToString() : Name;
            
			self = (GComponent) go;

			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			// asCom yields the object as a GComponent, so this branch runs for any go that passed
			// the cast above.
			if (goc != null)
			{
				WinKing = goc.GetController("WinKing");
				// The nested wrapper comes from FUIBtn_Icon.Create. This class disposes it in
				// Dispose before clearing the reference.
				Btn_Icon = FUIBtn_Icon.Create(goc.GetChild("Btn_Icon"));
				name = (GTextField)goc.GetChild("name");
				money = (GTextField)goc.GetChild("money");
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			self = null;
			WinKing = null;
			Btn_Icon.Dispose();
            Btn_Icon = null;
			name = null;
			money = null;
		}
	}
}
