/*
 * Wraps one pooled entry of a game list in the rankings: the static fetch builds the view and this
 * component together, and SetData fills the entry from one game config, using that config's Id as
 * the game number.
 */
using ETModel;
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_JpRankComponentAwakeSystem : AwakeSystem<FUIItem_JpRankComponent>
    {
        public override void Awake(FUIItem_JpRankComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_JpRankComponent : ItemPoolComponent<FUIItem_JpRankComponent>
    {
        private FUIItem_JpRank item;
		private int GameId;

		public void Awake()
        {
            item = this.GetParent<FUIItem_JpRank>();
            item.self.onChanged.Add(OnClickItem);
        }

        public static FUIItem_JpRankComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_JpRank item = FUIItem_JpRank.GetFromPool(gObject);
            item.Parent = parent;
            return ItemPoolComponent<FUIItem_JpRankComponent>.GetFromPool(item);
        }

		public void SetData(IConfig config)
        {
			// The Id is converted once and reused for the object name, the icon and GameId, so an
			// Id of 3 names the entry "3" and loads the icon named after the enum member for 3.
			GameId = Convert.ToInt32(config.Id);
			item.Name = GameId.ToString();
            // The config has to be a RankGameListConfig here, because the localized name is read
            // through that cast.
            item.GameName.text = LanguageComponent.Instance.GetString((config as RankGameListConfig).GameName);
            item.GameIcon.url = "ui://Common_NoCompression/" + ((EServerGameId) GameId).ToString();
        }

        private void OnClickItem()
        {

        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
	}
}
