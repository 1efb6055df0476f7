/*
 * Drives one long gold strip that falls down the screen. Start picks a random value and only
 * places and shows the strip when that value is 12 or less. Update then moves the strip 2500 units
 * per second toward larger Y until Y reaches 640, then hides it. IsCanStop tells callers whether
 * the strip has finished, and hides it when it has.
 */
namespace ETHotfix
{
	public class FUIItem_PigBank_LongGoldComponent: ItemPoolComponent<FUIItem_PigBank_LongGoldComponent>
	{
		private FUIItem_PigBank_LongGold item;

		public bool IsStart;
		private int RandomType;
		public FairyGUI.GComponent self { get { return this.item.self; } }
		public float Y
		{
			get { return this.item.self.y; }
			set { this.item.self.y = value; }
		}

		public void Awake()
		{
			this.item = this.GetParent<FUIItem_PigBank_LongGold>();
		}
		public static FUIItem_PigBank_LongGoldComponent GetFromPool(FairyGUI.GObject obj, Component parent)
		{
			var item = FUIItem_PigBank_LongGold.GetFromPool(obj);
			item.Parent = parent;
			return ItemPoolComponent<FUIItem_PigBank_LongGoldComponent>.GetFromPool(item);
		}
		/// <summary>
		/// 开始
		/// </summary>
		public void Start()
		{
			// Values above 12 return early, so visibility and IsStart stay as they were. Otherwise
			// the start height is RandomType times -160, so a value of 5 gives Y = -800.
			RandomType = ETModel.RandomHelper.RandomNumber(4, 40);
			if (RandomType > 12) return;
			Y = RandomType * (-160);
			this.self.visible = true;
			IsStart = true;
		}
		/// <summary>
		/// 是否停止
		/// </summary>
		/// <returns></returns>
		public bool IsCanStop()
		{
			if (IsStart)
			{
				// Start only places the strip at Y of -640 or lower, which is at or below -320. If
				// this is called right after Start, it stops and hides the strip before Update has
				// moved it above -320.
				if (Y <= -320f || Y >= 640)
				{
					IsStart = false;
					this.self.visible = false;
					return true;
				}
				return false;
			}
			else
			{
				return true;
			}
		}

        public void Update()
        {
            if (IsStart)
            {
                // Moving by speed times deltaTime keeps the motion frame-rate independent. At 60
                // frames per second, 2500 × 0.0167 is about 42 units per frame.
                this.item.self.y += speed * UnityEngine.Time.deltaTime;
                if (Y >= 640)
                {
                    IsStart = false;
                    this.self.visible = false;
                }
            }
        }

        //速度
        private int speed = 2500;
    }
}
