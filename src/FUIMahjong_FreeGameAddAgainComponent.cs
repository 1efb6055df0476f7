/*
 * Shows a short banner with the number of extra free games won during free play, then hands
 * control back. ShowView converts the scatter count with Slots_Mahjong_Helper.GetFreeCount, writes
 * it after a plus sign, opens the window and plays the show transition. AutoHide reverses the
 * transition after 1700 ms; 300 ms later it sets the main FSM to its free-game state and hides.
 */
using System;
using ETModel;

namespace ETHotfix
{

    [ObjectSystem]
    public class FUIMahjong_FreeGameAddAgainComponentAwakeSystem : AwakeSystem<FUIMahjong_FreeGameAddAgainComponent>
    {
        public override void Awake(FUIMahjong_FreeGameAddAgainComponent self)
        {
            self.Awake();
        }
    }

    public class FUIMahjong_FreeGameAddAgainComponent : WindowComponent
    {
        private FUIMahjong_FreeGameAddAgain Main;

        /// <summary>
        /// Looked up from the main component on first use and then cached.
        /// </summary>
        private SlotsMahjongMainFSMComponent FSMComponent;

        public void Awake()
        {
            CreateView();

            // The transition follows the engine time scale instead of ignoring it.
            Main.show.ignoreEngineTimeScale = false;
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            Main = FUIMahjong_FreeGameAddAgain.CreateInstance();
            Main.Name = "Mahjong_FreeGameAddAgain";
            Main.MakeFullScreenAndCenter();

            Window = Main.AddComponent<FUIWindowComponent>();

            SortingOrder = 5;
            IsAnim = false;
            IsModel = false;

            fuiComponent.Add(Main, false);
        }

        public void ShowView(int scatterCount)
        {
            Main.Top.text = "+" + Slots_Mahjong_Helper.GetFreeCount(scatterCount).ToString();
            Show();
            Main.show.Play();
            AutoHide().Coroutine();
        }

        private async ETVoid AutoHide()
        {
            await SlotsHelper.WaitUntilCancel(1700);
            Main.show.PlayReverse();
            await SlotsHelper.WaitUntilCancel(300);
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIMahjong_MainComponent>().FSMComponent;
            }
            FSMComponent.SetState(FSMComponent.FreeGame_State);
            Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
