/*
 * Controls one placeholder symbol on a Mahjong reel: it positions the cell above the reel by row
 * index, sets its image from the card type, and toggles its visibility.
 */
using FairyGUI;
using FairyGUI.Utils;
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_Sham_ScrollComponentAwakeSystem : AwakeSystem<FUIItem_Mahjong_Sham_ScrollComponent>
	{

		public override void Awake(FUIItem_Mahjong_Sham_ScrollComponent self)
		{

			self.Awake();

		}

	}

	public class FUIItem_Mahjong_Sham_ScrollComponent : ItemPoolComponent<FUIItem_Mahjong_Sham_ScrollComponent>
	{
		 public FUIItem_Mahjong_Sham_Scroll Item;

		public float Y
		{
			get { return Item.self.y; }
			set { Item.self.y = value; }
		}
		public void Awake()

		{

			Item = this.GetParent<FUIItem_Mahjong_Sham_Scroll>();

		}

		public static FUIItem_Mahjong_Sham_ScrollComponent GetFromPool(GObject obj, Component parent)
		{
			FUIItem_Mahjong_Sham_Scroll item = FUIItem_Mahjong_Sham_Scroll.GetFromPool(obj);

			//专程脚本对象
			item.Parent = parent;

			FUIItem_Mahjong_Sham_ScrollComponent com = ItemPoolComponent<FUIItem_Mahjong_Sham_ScrollComponent>.GetFromPool(item);

			return com;
		}
		public void Init(int index)
		{
			Item.Visible = false;
			// Places cells one row above each other starting just above the top, e.g. index 0 at
			// -110 and index 1 at -220.
			Y = -110 * index - 110;
		}
		public void Stop()
		{
			Item.Visible = false;
		}

		public void Show()
		{
			Item.Visible = true;
		}
    
		public void SetData(int index)
		{
			// The image URL is built from the E_Mahjong_CardType name of the given number.
			Item.icon.url = "ui://Slots_Mahjong@MahjongGame/Sham_" + ((E_Mahjong_CardType)index).ToString();
		}

		public bool IsVisiable()
		{
			return Item.Visible;
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;

			base.Dispose();
		}
	}
}
