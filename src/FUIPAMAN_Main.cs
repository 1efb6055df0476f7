/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Wraps the PAMAN_Main component: Awake looks up its controllers, children and transitions by
	/// name into typed fields, wrapping some children in their own FUI classes, and Dispose
	/// releases them.
	/// </summary>
	public sealed class FUIPAMAN_Main: FUI
	{
		/// <summary>
		/// UIPackageName and UIResName together pick the resource that CreateGObject and
		/// CreateGObjectAsync instantiate.
		/// </summary>
		public const string UIPackageName = "Card_PAMAN@PAMANGame";
		public const string UIResName = "PAMAN_Main";
		public GComponent self;
		/// <summary>
		/// The three controllers are fetched by name in Awake; a name absent from the component
		/// leaves its field null.
		/// </summary>
		public FairyGUI.Controller BeginButtonControl;
		public FairyGUI.Controller AIControl;
		public FairyGUI.Controller GiftBagControl;
		public GImage bg;
		public GTextField roomIdText;
		public GButton closeButton;
		public GButton Btn_Setting;
		public GImage Mjx2_icon;
		public GImage paman_icon;
		public GImage king_Icon;
		/// <summary>
		/// Item1 to Item7 and the other fields typed as FUI classes are wrappers this component
		/// creates over its own children and disposes in Dispose; the rest are plain FairyGUI
		/// references that are only cleared.
		/// </summary>
		public FUIItem_Card Item1;
		public FUIItem_Card Item2;
		public FUIItem_Card Item3;
		public FUIItem_Card Item4;
		public FUIItem_Card Item5;
		public FUIItem_Card Item6;
		public FUIItem_Card Item7;
		public GGroup Card_Item;
		public FUIItem_CardType Item_CardType_1;
		public FUIItem_CardType Item_CardType_2;
		public FUIItem_CardType Item_CardType_3;
		public FUIItem_CardType Item_CardType_4;
		public FUIItem_CardType Item_CardType_5;
		public FUIItem_CardType Item_CardType_6;
		public FUIItem_CardType Item_CardType_7;
		public FUIItem_CardType Item_CardType_8;
		public FUIItem_CardType Item_CardType_9;
		public FUIItem_CardType Item_CardType_10;
		public GGroup Card_Type;
		public GButton Btn_menu;
		public GButton Btn_shop;
		public GButton Btn_AllOpen;
		public GButton Btn_Score;
		public GButton Btn_bet;
		public FUIBtn_Stop Btn_stop;
		public GButton Btn_Add;
		public GButton Btn_Reduce;
		public GTextField YaFenText;
		public GGroup changYaFenGroup;
		public FUItips welcome_tip;
		public FUItips Take_Text;
		public GGroup Menu_Btn;
		public GTextField JackPotNum_Text;
		public GButton Btn_ChangeJackPotNum;
		public GTextField AllGoldNum_Text;
		public GTextField MachineBonus_Text;
		public GTextField BetBonus_Text;
		public GTextField BetBonusWin_Text;
		public GTextField JackPot_1_Text;
		public GTextField JackPot_2_Text;
		public GTextField JackPot_3_Text;
		public GGroup JackPot_List;
		public GTextField cardBonus_1_Text;
		public GTextField cardBonus_2_Text;
		public GTextField cardBonus_3_Text;
		public GGroup cardTypeBonus;
		public GTextField Bet_1_Text;
		public GTextField Bet_2_Text;
		public GTextField Bet_3_Text;
		public GTextField Bet_4_Text;
		public GGroup Bet_List;
		public GGraph block;
		public FUIPAMAN_JackPotChose JackPotNumChose;
		public GGroup JackPot_Chose;
		public GButton testButton;
		public GGroup teseButtons;
		public GGroup TestGroup;
		public GGroup Test;
		public GGraph AI_Block;
		public FUIPAMAN_AI PAMAN_AI;
		public GGroup AI;
		public FUIBtn_chat Btn_chat;
		public GButton Btn_LimitGiftBag;
		/// <summary>
		/// Each lookup string must match the transition name in the package exactly, including the
		/// spelling of BIGX_Trasnition; a mismatch leaves the field null.
		/// </summary>
		public Transition welcome_Transition;
		public Transition t1;
		public Transition SMLX_Transition;
		public Transition DOBX_Transition;
		public Transition BIGX_Trasnition;

		/// <summary>
		/// Builds a new PAMAN_Main object synchronously from the package named by the two
		/// constants.
		/// </summary>
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		//async
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
		   UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		//static method
		public static FUIPAMAN_Main CreateInstance()
		{
		    return ComponentFactory.Create<FUIPAMAN_Main, GObject>(CreateGObject());
		}
		
		//async creation
		public static async ETTask<FUIPAMAN_Main> CreateInstanceAsync(Entity domain)
		{
		    // Completes when FairyGUI calls back with the created object; the wrapper is built
		    // inside the callback, so the awaited result already has its fields bound.
		    ETTaskCompletionSource<FUIPAMAN_Main> tcs = new ETTaskCompletionSource<FUIPAMAN_Main>();
		    CreateGObjectAsync((go) =>
		    {
		        tcs.SetResult(ComponentFactory.Create<FUIPAMAN_Main, GObject>(go));
		    });
	    	    return await tcs.Task;
		}
		
		//Create with existing GObject
		public static FUIPAMAN_Main Create(GObject go)
		{
		    return ComponentFactory.Create<FUIPAMAN_Main, GObject>(go);
		}
		
		//Get from GObjectPool to enhance Create performance
		public static FUIPAMAN_Main GetFromPool(GObject go)
		{
		    // Gives back the wrapper already registered for go, or creates one; the pool flag is
		    // set on whichever is returned.
		    FUIPAMAN_Main ui = GObjectHelper.Get<FUIPAMAN_Main>(go);
		    if (ui == null)
		        ui = Create(go);
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		/// <summary>
		/// go must be a GComponent, otherwise the cast below throws; every lookup goes by name, so
		/// fields are only filled if go holds children with these names.
		/// </summary>
		public void Awake(GObject go)
		{
			// With a null go the method returns before anything is bound, leaving every field,
			// including the child wrappers, null.
			if (go == null)
				return;

			this.GObject = go;
			// When the entity has no name yet, its Id is used as text, e.g. Id 42 gives the name
			// "42".
			if (string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
				
			// Using self rather than GObject from now on.
			self = (GComponent)go;
			// Registered so GetFromPool can later find this wrapper from the same object; Dispose
			// removes it again.
			GObjectHelper.Add(self, this);
			// Please use self rather than GObject below.
			var com = go.asCom;
			// asCom returns the object as a GComponent, which the cast above already guarantees,
			// so this block runs for any non-null go.
			if (com != null)
			{
				this.BeginButtonControl = com.GetController("BeginButtonControl");

				this.AIControl = com.GetController("AIControl");

				this.GiftBagControl = com.GetController("GiftBagControl");

				// Each direct cast throws InvalidCastException if the named child has another
				// type, and stores null if no child has that name.
				this.bg = (GImage)com.GetChild("bg");

				this.roomIdText = (GTextField)com.GetChild("roomIdText");

				this.closeButton = (GButton)com.GetChild("closeButton");

				this.Btn_Setting = (GButton)com.GetChild("Btn_Setting");

				this.Mjx2_icon = (GImage)com.GetChild("Mjx2_icon");

				this.paman_icon = (GImage)com.GetChild("paman_icon");

				this.king_Icon = (GImage)com.GetChild("king_Icon");
				// Create wraps the child already inside this component rather than building a new
				// one, so each Item field refers to a piece of this view.
				this.Item1 = FUIItem_Card.Create(com.GetChild("Item1"));
				this.Item2 = FUIItem_Card.Create(com.GetChild("Item2"));
				this.Item3 = FUIItem_Card.Create(com.GetChild("Item3"));
				this.Item4 = FUIItem_Card.Create(com.GetChild("Item4"));
				this.Item5 = FUIItem_Card.Create(com.GetChild("Item5"));
				this.Item6 = FUIItem_Card.Create(com.GetChild("Item6"));
				this.Item7 = FUIItem_Card.Create(com.GetChild("Item7"));

				this.Card_Item = (GGroup)com.GetChild("Card_Item");
				this.Item_CardType_1 = FUIItem_CardType.Create(com.GetChild("Item_CardType_1"));
				this.Item_CardType_2 = FUIItem_CardType.Create(com.GetChild("Item_CardType_2"));
				this.Item_CardType_3 = FUIItem_CardType.Create(com.GetChild("Item_CardType_3"));
				this.Item_CardType_4 = FUIItem_CardType.Create(com.GetChild("Item_CardType_4"));
				this.Item_CardType_5 = FUIItem_CardType.Create(com.GetChild("Item_CardType_5"));
				this.Item_CardType_6 = FUIItem_CardType.Create(com.GetChild("Item_CardType_6"));
				this.Item_CardType_7 = FUIItem_CardType.Create(com.GetChild("Item_CardType_7"));
				this.Item_CardType_8 = FUIItem_CardType.Create(com.GetChild("Item_CardType_8"));
				this.Item_CardType_9 = FUIItem_CardType.Create(com.GetChild("Item_CardType_9"));
				this.Item_CardType_10 = FUIItem_CardType.Create(com.GetChild("Item_CardType_10"));
				this.Card_Type = (GGroup)com.GetChild("Card_Type");
				this.Btn_menu = (GButton)com.GetChild("Btn_menu");

				this.Btn_shop = (GButton)com.GetChild("Btn_shop");

				this.Btn_AllOpen = (GButton)com.GetChild("Btn_AllOpen");

				this.Btn_Score = (GButton)com.GetChild("Btn_Score");

				this.Btn_bet = (GButton)com.GetChild("Btn_bet");
				// Btn_stop gets a wrapper of its own instead of a plain GButton cast, so it is
				// disposed with the other wrappers in Dispose.
				this.Btn_stop = FUIBtn_Stop.Create(com.GetChild("Btn_stop"));
				this.Btn_Add = (GButton)com.GetChild("Btn_Add");

				this.Btn_Reduce = (GButton)com.GetChild("Btn_Reduce");

				this.YaFenText = (GTextField)com.GetChild("YaFenText");

				this.changYaFenGroup = (GGroup)com.GetChild("changYaFenGroup");
				// Both tips children get FUItips wrappers, whose Awake casts them to GLabel, so
				// each must be a label.
				this.welcome_tip = FUItips.Create(com.GetChild("welcome_tip"));
				this.Take_Text = FUItips.Create(com.GetChild("Take_Text"));

				this.Menu_Btn = (GGroup)com.GetChild("Menu_Btn");

				this.JackPotNum_Text = (GTextField)com.GetChild("JackPotNum_Text");

				this.Btn_ChangeJackPotNum = (GButton)com.GetChild("Btn_ChangeJackPotNum");

				this.AllGoldNum_Text = (GTextField)com.GetChild("AllGoldNum_Text");

				this.MachineBonus_Text = (GTextField)com.GetChild("MachineBonus_Text");

				this.BetBonus_Text = (GTextField)com.GetChild("BetBonus_Text");

				this.BetBonusWin_Text = (GTextField)com.GetChild("BetBonusWin_Text");

				this.JackPot_1_Text = (GTextField)com.GetChild("JackPot_1_Text");

				this.JackPot_2_Text = (GTextField)com.GetChild("JackPot_2_Text");

				this.JackPot_3_Text = (GTextField)com.GetChild("JackPot_3_Text");

				this.JackPot_List = (GGroup)com.GetChild("JackPot_List");

				this.cardBonus_1_Text = (GTextField)com.GetChild("cardBonus_1_Text");

				this.cardBonus_2_Text = (GTextField)com.GetChild("cardBonus_2_Text");

				this.cardBonus_3_Text = (GTextField)com.GetChild("cardBonus_3_Text");

				this.cardTypeBonus = (GGroup)com.GetChild("cardTypeBonus");

				this.Bet_1_Text = (GTextField)com.GetChild("Bet_1_Text");

				this.Bet_2_Text = (GTextField)com.GetChild("Bet_2_Text");

				this.Bet_3_Text = (GTextField)com.GetChild("Bet_3_Text");

				this.Bet_4_Text = (GTextField)com.GetChild("Bet_4_Text");

				this.Bet_List = (GGroup)com.GetChild("Bet_List");

				this.block = (GGraph)com.GetChild("block");
				// The wrapper's Awake receives this child as its GObject; what it binds inside is
				// up to FUIPAMAN_JackPotChose.
				this.JackPotNumChose = FUIPAMAN_JackPotChose.Create(com.GetChild("JackPotNumChose"));

				this.JackPot_Chose = (GGroup)com.GetChild("JackPot_Chose");

				this.testButton = (GButton)com.GetChild("testButton");

				this.teseButtons = (GGroup)com.GetChild("teseButtons");

				this.TestGroup = (GGroup)com.GetChild("TestGroup");

				this.Test = (GGroup)com.GetChild("Test");

				this.AI_Block = (GGraph)com.GetChild("AI_Block");
				this.PAMAN_AI = FUIPAMAN_AI.Create(com.GetChild("PAMAN_AI"));

				this.AI = (GGroup)com.GetChild("AI");
				this.Btn_chat = FUIBtn_chat.Create(com.GetChild("Btn_chat"));

				this.Btn_LimitGiftBag = (GButton)com.GetChild("Btn_LimitGiftBag");

				// GetTransition returns the transition by name from this component; none is played
				// here.
				this.welcome_Transition = com.GetTransition("welcome_Transition");

				this.t1 = com.GetTransition("t1");

				this.SMLX_Transition = com.GetTransition("SMLX_Transition");

				this.DOBX_Transition = com.GetTransition("DOBX_Transition");

				this.BIGX_Trasnition = com.GetTransition("BIGX_Trasnition");

			}
		}

		public override void Dispose()
		{
			// The guard makes a later call return at once once IsDisposed is true, so the child
			// wrappers below are not disposed again.
			if(this.IsDisposed)
				return;

			base.Dispose();
			// Remove must come before self is set to null, since it takes the object Awake passed
			// to Add.
			GObjectHelper.Remove(self);
			self = null;
			this.BeginButtonControl = null;
			this.AIControl = null;
			this.GiftBagControl = null;
			this.bg = null;
			this.roomIdText = null;
			this.closeButton = null;
			this.Btn_Setting = null;
			this.Mjx2_icon = null;
			this.paman_icon = null;
			this.king_Icon = null;
			// Each child wrapper is disposed before its field is cleared; FUItips.Dispose, for
			// example, removes its own registration and clears its fields.
			Item1.Dispose();
			Item1 = null;
			Item2.Dispose();
			Item2 = null;
			Item3.Dispose();
			Item3 = null;
			Item4.Dispose();
			Item4 = null;
			Item5.Dispose();
			Item5 = null;
			Item6.Dispose();
			Item6 = null;
			Item7.Dispose();
			Item7 = null;
			this.Card_Item = null;
			Item_CardType_1.Dispose();
			Item_CardType_1 = null;
			Item_CardType_2.Dispose();
			Item_CardType_2 = null;
			Item_CardType_3.Dispose();
			Item_CardType_3 = null;
			Item_CardType_4.Dispose();
			Item_CardType_4 = null;
			Item_CardType_5.Dispose();
			Item_CardType_5 = null;
			Item_CardType_6.Dispose();
			Item_CardType_6 = null;
			Item_CardType_7.Dispose();
			Item_CardType_7 = null;
			Item_CardType_8.Dispose();
			Item_CardType_8 = null;
			Item_CardType_9.Dispose();
			Item_CardType_9 = null;
			Item_CardType_10.Dispose();
			Item_CardType_10 = null;
			this.Card_Type = null;
			this.Btn_menu = null;
			this.Btn_shop = null;
			this.Btn_AllOpen = null;
			this.Btn_Score = null;
			this.Btn_bet = null;
			// Only fields created through a wrapper's Create call get Dispose here; plain
			// references such as Btn_bet and Btn_Add are just set to null.
			Btn_stop.Dispose();
			Btn_stop = null;
			this.Btn_Add = null;
			this.Btn_Reduce = null;
			this.YaFenText = null;
			this.changYaFenGroup = null;
			welcome_tip.Dispose();
			welcome_tip = null;
			Take_Text.Dispose();
			Take_Text = null;
			this.Menu_Btn = null;
			this.JackPotNum_Text = null;
			this.Btn_ChangeJackPotNum = null;
			this.AllGoldNum_Text = null;
			this.MachineBonus_Text = null;
			this.BetBonus_Text = null;
			this.BetBonusWin_Text = null;
			this.JackPot_1_Text = null;
			this.JackPot_2_Text = null;
			this.JackPot_3_Text = null;
			this.JackPot_List = null;
			this.cardBonus_1_Text = null;
			this.cardBonus_2_Text = null;
			this.cardBonus_3_Text = null;
			this.cardTypeBonus = null;
			this.Bet_1_Text = null;
			this.Bet_2_Text = null;
			this.Bet_3_Text = null;
			this.Bet_4_Text = null;
			this.Bet_List = null;
			this.block = null;
			// JackPotNumChose, PAMAN_AI and Btn_chat are wrappers too, so each is disposed before
			// being cleared.
			JackPotNumChose.Dispose();
			JackPotNumChose = null;
			this.JackPot_Chose = null;
			this.testButton = null;
			this.teseButtons = null;
			this.TestGroup = null;
			this.Test = null;
			this.AI_Block = null;
			PAMAN_AI.Dispose();
			PAMAN_AI = null;
			this.AI = null;
			Btn_chat.Dispose();
			Btn_chat = null;
			this.Btn_LimitGiftBag = null;
			// Transitions are cleared without being stopped, like the other plain references.
			this.welcome_Transition = null;
			this.t1 = null;
			this.SMLX_Transition = null;
			this.DOBX_Transition = null;
			this.BIGX_Trasnition = null;
		}
	}
}
