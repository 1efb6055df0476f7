/*
 * Wraps the Item_IconFrame_Select button from the PersonalDetails package as an entity. It holds
 * an FUIIconGloader child entity for playerIcon and a plain loader for iconKuang. Every creation
 * path ends in ComponentFactory.Create, whose AwakeSystem hands the GObject to Awake. GetFromPool
 * first looks for an entity already registered in GObjectHelper. The nested playerIcon entity is
 * created in Awake and disposed together with this one.
 */
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_IconFrame_SelectAwakeSystem : AwakeSystem<FUIItem_IconFrame_Select, FairyGUI.GObject>
	{
		public override void Awake(FUIItem_IconFrame_Select self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_IconFrame_Select : FUI
	{
		public const string UIPackageName = "PersonalDetails";
		public const string UIResName = "Item_IconFrame_Select";
		
		public FairyGUI.GButton self;
		public FUIIconGloader playerIcon;
		public FairyGUI.GLoader iconKuang;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_IconFrame_Select CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_IconFrame_Select, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		public static ETModel.ETTask<FUIItem_IconFrame_Select> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_IconFrame_Select> tcs = new ETTaskCompletionSource<FUIItem_IconFrame_Select>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_IconFrame_Select, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIItem_IconFrame_Select Create(FairyGUI.GObject go) 
		{
			return ComponentFactory.Create<FUIItem_IconFrame_Select, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_IconFrame_Select GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_IconFrame_Select>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// The flag is set on reused and newly created entities alike.
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				Name = this.Id.ToString();
			}
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);


			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// playerIcon becomes a separate entity through FUIIconGloader.Create, so Dispose
				// has to dispose it explicitly.
				this.playerIcon = FUIIconGloader.Create(com.GetChild("playerIcon"));
				this.iconKuang = (FairyGUI.GLoader)com.GetChild("iconKuang");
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
			// Precondition: Awake received a non-null component GObject, because playerIcon is
			// only created there.
			this.playerIcon.Dispose();
			this.playerIcon = null;
			this.iconKuang = null;
		}
	}
}
