/*
 * Drives one game tab in a career list. The tab shows a game icon, and when its onChanged event
 * fires it asks a game-life component to show that game's records. That component belongs to
 * either the own details window or the other-player window. SetData must run before a change
 * event, because it sets both the game id and which window is addressed.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_CareerTabComponentAwakeSystem : AwakeSystem<FUIItem_CareerTabComponent>
    {
        public override void Awake(FUIItem_CareerTabComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_CareerTabComponent : ItemPoolComponent<FUIItem_CareerTabComponent>
    {
        private FUIItem_CareerTab item;

        public int GameId;

        private bool isSelf;

        public void Awake()
        {
            item = GetParent<FUIItem_CareerTab>();
            // OtherPlayerGameLifeComponent dispatches onChanged on a clicked tab, and that event
            // lands here.
            item.self.onChanged.Add(OnClickItem);
        }

        public static FUIItem_CareerTabComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_CareerTab item = FUIItem_CareerTab.GetFromPool(gObject);
            item.Parent = parent;
            return GetFromPool(item);
        }

        public void SetData(int gameId, bool isSelf)
        {
            GameId = gameId;
            item.Name = gameId.ToString();
            this.isSelf = isSelf;
            // Game id 0 uses the fixed My icon. Any other id uses the name of its EServerGameId
            // value as the icon name.
            if (GameId != 0)
            {
                item.Gameicon.url = "ui://Common_NoCompression/" + ((EServerGameId)GameId).ToString();
            }
            else
            {
                item.Gameicon.url = "ui://Common_NoCompression/My";
            }
        }

        public void OnClickItem()
        {
            // isSelf true targets FUIPersonalDetailsComponent; false, as the other-player list
            // passes, targets FUIOtherPlayerComponent.
            if (isSelf)
            {
                Game.Scene.GetComponent<FUIPersonalDetailsComponent>().GameLifeComponent.SetItemData(GameId);
            }
            else
            {
                Game.Scene.GetComponent<FUIOtherPlayerComponent>().GameLifeComponent.SetItemData(GameId);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
}
