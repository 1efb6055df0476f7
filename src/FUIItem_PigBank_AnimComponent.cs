namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_PigBank_AnimComponentAwakeSystem : AwakeSystem<FUIItem_PigBank_AnimComponent>
	{
		public override void Awake(FUIItem_PigBank_AnimComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// One cell of the PigBank animation layer over the reels: the pig, the bank and the gold column
	/// play their own animation (E_PigBankAnimState, NoWin while still, Win when on a winning line);
	/// every other symbol shows nothing here.
	/// </summary>
	public class FUIItem_PigBank_AnimComponent : ItemPoolComponent<FUIItem_PigBank_AnimComponent>
	{
		private FUIItem_PigBank_Anim item;

		private E_PigBank_CardType cardType;

		public FairyGUI.GComponent self { get { return this.item.self; } }

		public float Y
		{
			get { return this.item.self.y; }
			set { this.item.self.y = value; }
		}

		public E_PigBankAnimState State
		{
			get { return (E_PigBankAnimState)this.item.AnimState.selectedIndex; }
			private set { this.item.AnimState.selectedIndex = (int)value; }
		}

		public void Awake()
		{
			this.item = this.GetParent<FUIItem_PigBank_Anim>();
		}

		public static FUIItem_PigBank_AnimComponent GetFromPool(FairyGUI.GObject obj, Component parent)
		{
			var item = FUIItem_PigBank_Anim.GetFromPool(obj);
			item.Parent = parent;
			return ItemPoolComponent<FUIItem_PigBank_AnimComponent>.GetFromPool(item);
		}

		/// <summary>
		/// Takes the cell's symbol; it shows once SetData() is called (when the reel has stopped).
		/// </summary>
		public void SetData(E_PigBank_CardType type)
		{
			this.cardType = type;
		}

		public void SetData()
		{
			switch (this.cardType)
			{
				case E_PigBank_CardType.Card_Pig:
					this.State = E_PigBankAnimState.Pig_NoWin;
					break;
				case E_PigBank_CardType.Card_Bank:
					this.State = E_PigBankAnimState.Bank_NoWin;
					break;
				case E_PigBank_CardType.Card_OneGoldColumn:
					this.State = E_PigBankAnimState.Gold_NoWin;
					break;
				default:
					this.State = E_PigBankAnimState.None;
					break;
			}
			this.self.visible = this.State != E_PigBankAnimState.None;
		}

		public void PlayWin()
		{
			if (this.State == E_PigBankAnimState.Pig_NoWin || this.State == E_PigBankAnimState.Bank_NoWin || this.State == E_PigBankAnimState.Gold_NoWin)
			{
				this.State += 1;
			}
		}

		public void StopWin()
		{
			if (this.State == E_PigBankAnimState.Pig_Win || this.State == E_PigBankAnimState.Bank_Win || this.State == E_PigBankAnimState.Gold_Win)
			{
				this.State -= 1;
			}
		}

		public void Reset()
		{
			this.cardType = 0;
			this.State = E_PigBankAnimState.None;
			this.self.visible = false;
		}
	}
}
