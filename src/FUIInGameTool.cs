/*
 * Binds the in-game toolbar component from the InGameTool package to typed fields: two
 * controllers, many buttons, a group, a graph and three nested wrappers. ComponentFactory.Create
 * runs the awake system at the bottom of the file, which calls Awake. Awake resolves every child
 * by name and builds wrapper components for the slots menu, chat button and collect button. Those
 * three child wrappers are owned by this object: Dispose disposes each of them, while plain
 * FairyGUI references are only set to null.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public sealed class FUIInGameTool : FUI
	{
	    public const string UIPackageName = "InGameTool";
	    
	    public const string UIResName = "##InGameTool";
	    
      		
		/// <summary>
		/// Typed as GComponent, so Awake accepts any component resource rather than just a button.
		/// </summary>
		public FairyGUI.GComponent self;
		public FairyGUI.Controller PosControl;
		public FairyGUI.Controller game;
		public FairyGUI.GButton open_Button;
		public FairyGUI.GButton quitGame_Button;
		public FairyGUI.GButton shop_Button;
		public FairyGUI.GButton help_Button;
		public FairyGUI.GButton setting_Button;
		public FairyGUI.GButton changTable_Button;
		public FairyGUI.GGroup main;
		/// <summary>
		/// Although named like a button, this child is resolved as a GGraph.
		/// </summary>
		public FairyGUI.GGraph close_Button;
		/// <summary>
		/// Child wrapper built by Awake and disposed by this class's Dispose.
		/// </summary>
		public FUISlots_Menu Slots_Menu;
		public FairyGUI.GButton Btn_menu;
		public FUIBtn_chat Btn_chat;
		public FairyGUI.GButton Btn_Rank;
		public FUIBtn_collectKey Btn_collect;
		public FairyGUI.GButton Btn_Slots_ChangeTable;
		
		//Create 系列方法不要显示调用，AddChild的时候下面方法会被调用
		private static FairyGUI.GObject CreateGObject()
		{
		    return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
		    FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		} 
		
		/// <summary>
		/// Creates the object synchronously, so the package must already be loaded.
		/// </summary>
		public static FUIInGameTool CreateInstance()
		{
		    return ComponentFactory.Create<FUIInGameTool, FairyGUI.GObject>(CreateGObject());
		}
		
        public static ETTask<FUIInGameTool> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIInGameTool> tcs = new ETTaskCompletionSource<FUIInGameTool>();
            // The caller's await finishes only when FairyGUI invokes this callback with the built
            // object.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIInGameTool, FairyGUI.GObject>(go));
            });
            return tcs.Task;
        }
		
		
		
		public static FUIInGameTool Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIInGameTool, FairyGUI.GObject>(go);
		}
		
		
		public static FUIInGameTool GetFromPool(FairyGUI.GObject go)
		{
			// Looks up a wrapper already registered for go, and creates one only if none is found.
			var ui = GObjectHelper.Get<FUIInGameTool>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;    //对象来自于FGUI对象池
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
		    if (go == null) return;
		    GObject = go;
		    
		    // 如果是通过new创建的GComponent，可传一个name
		    if (string.IsNullOrWhiteSpace(Name))
		    {
				// A blank name is replaced by the entity Id, so Id 7 yields "7".
				Name = Id.ToString();
			}
		    
		    self = (FairyGUI.GComponent)go;
		    // This registration is what GetFromPool reads back.
		    GObjectHelper.Add(self, this);		    
		    var com = go.asCom;
		    if (com != null)
		    {
				PosControl = com.GetController("PosControl");
				game = com.GetController("game");
				// GetChild gives null for an unknown name, and casting null succeeds, so a renamed
				// child shows up later as a null field rather than as an error here.
				open_Button = (FairyGUI.GButton)com.GetChild("open_Button");
				quitGame_Button = (FairyGUI.GButton)com.GetChild("quitGame_Button");
				shop_Button = (FairyGUI.GButton)com.GetChild("shop_Button");
				help_Button = (FairyGUI.GButton)com.GetChild("help_Button");
				setting_Button = (FairyGUI.GButton)com.GetChild("setting_Button");
				changTable_Button = (FairyGUI.GButton)com.GetChild("changTable_Button");
				main = (FairyGUI.GGroup)com.GetChild("main");
				close_Button = (FairyGUI.GGraph)com.GetChild("close_Button");
				// Uses Create rather than a plain cast so the nested component gets its own
				// wrapper with its own Awake and fields.
				Slots_Menu = FUISlots_Menu.Create(com.GetChild("Slots_Menu"));
				Btn_menu = (FairyGUI.GButton)com.GetChild("Btn_menu");
				Btn_chat = FUIBtn_chat.Create(com.GetChild("Btn_chat"));
				Btn_Rank = (FairyGUI.GButton)com.GetChild("Btn_Rank");
				Btn_collect = FUIBtn_collectKey.Create(com.GetChild("Btn_collect"));
				Btn_Slots_ChangeTable = (FairyGUI.GButton)com.GetChild("Btn_Slots_ChangeTable");
		    }
		        		    		   
        }        
        
		public override void Dispose()
		{
		    // Makes Dispose idempotent, so the three child wrappers are not disposed twice.
		    if (IsDisposed)
            {
                return;
            }
		    
		    base.Dispose();
		    
		    // Unregisters the root object so GetFromPool cannot return this disposed wrapper.
		    GObjectHelper.Remove(self);		    
		    self = null;
			PosControl = null;
			game = null;
			open_Button = null;
			quitGame_Button = null;
			shop_Button = null;
			help_Button = null;
			setting_Button = null;
			changTable_Button = null;
			main = null;
			close_Button = null;
			// Only the three wrapper children are disposed, because this class created them in
			// Awake.
			Slots_Menu.Dispose();
			Slots_Menu = null;
			Btn_menu = null;
			Btn_chat.Dispose();
			Btn_chat = null;
			Btn_Rank = null;
			Btn_collect.Dispose();
			Btn_collect = null;
			Btn_Slots_ChangeTable = null;

		}
	}
	
	#region 系统	
	/// <summary>
	/// Declared after the class in this file, but it plays the same role: it routes
	/// ComponentFactory's GObject argument to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIInGameToolAwakeSystem : AwakeSystem<FUIInGameTool, FairyGUI.GObject>
	{
		public override void Awake(FUIInGameTool self, FairyGUI.GObject go)
		{
		   self.Awake(go);
		}
	}
	#endregion	
}
