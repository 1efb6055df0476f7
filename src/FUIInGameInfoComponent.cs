/*
 * Shows the in-game info overlay, a full-screen view that displays the current table name after an
 * "NO:" prefix. The awake system builds it, and Dispose removes it by the "InGameInfo" name it was
 * registered under.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIInGameInfoComponentAwakeSystem : AwakeSystem<FUIInGameInfoComponent>
    {
        public override void Awake(FUIInGameInfoComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIInGameInfoComponent : Component
    {
        private FUIInGameInfo fuiInGameInfo;

        public void Awake()
        {
            CreateView();

            // The label is set once, at Awake; nothing here updates it after a table change.
            fuiInGameInfo.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiInGameInfo = FUIInGameInfo.CreateInstance();
            fuiInGameInfo.Name = "InGameInfo";
            fuiInGameInfo.MakeFullScreen();
            fuiInGameInfo.self.sortingOrder = 6;

            fuiComponent.Add(fuiInGameInfo, true);
        }

        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("InGameInfo");
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            RemoveView();
            base.Dispose();
        }
    }
}
