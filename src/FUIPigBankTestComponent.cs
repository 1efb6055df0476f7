/*
 * Test window for a piggy-bank slot game that sends test requests to the server. Awake builds the
 * view, then scans its children. It wires each child in the Pig group to pick a bonus type, and
 * each child in the Bank group to send a free-game request at once. The confirm button later sends
 * a bonus request that combines the stored type with the typed index, so type 0 is sent unless a
 * Pig button was pressed first.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public class SlotsPigBankResult
    {
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> result_Dic;
        public System.Collections.Generic.List<int> bank;
        public System.Collections.Generic.List<int> pig;
        public System.Collections.Generic.List<int> finalResult;
        public int FreeGameCount;
        public int BonusGameCount;
    }
    [ObjectSystem]
    public class FUIPigBankTestComponentAwakeSystem : AwakeSystem<FUIPigBankTestComponent>
    {
        public override void Awake(FUIPigBankTestComponent self)
        {
            self.Awake();
        }
    }

    public class FUIPigBankTestComponent : BaseWindow
    {
        private FUIPigBankTest main;
        /// <summary>
        /// Holds the last Pig choice between clicks and is read by the confirm button; it stays 0
        /// until a Pig button is pressed.
        /// </summary>
        private int Type = 0;

        public void Awake()
        {
            CreateView();
            for (var i = 0; i < main.self.numChildren; i++)
            {
                if (main.self.GetChildAt(i).group == main.Pig)
                {
                    main.self.GetChildAt(i).onClick.Add(OnClickPigButton);
                }
                else if (main.self.GetChildAt(i).group == main.Bank)
                {
                    main.self.GetChildAt(i).onClick.Add(OnClickBankButton);
                }
            }

            main.Btn_SureNum.onClick.Add(OnClickSureNumButton);
        }

        public void OnClickPigButton(EventContext context)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Each button's data holds its number; for example, data "3" gives Type 3, which is
            // also shown in the selectNum label.
            Type = Convert.ToInt32(((GObject)context.sender).data);
            main.selectNum.text = Type.ToString();
        }

        public void OnClickBankButton(EventContext context)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            C2MP_SlotsPiggyBanker_Test_FreeGame s_C2M_Slots = new C2MP_SlotsPiggyBanker_Test_FreeGame();
            // The scatter count comes from the clicked Bank button's data, and the request is sent
            // without waiting for a reply.
            s_C2M_Slots.ScatterCount = Convert.ToInt32(((GObject)context.sender).data);
            SessionComponent.Instance.Session.Send(s_C2M_Slots);
        }

        private void OnClickSureNumButton()
        {
            int index = 0;
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // Blank or whitespace input leaves index at 0 rather than passing the text to
            // Convert.ToInt32.
            if (!string.IsNullOrWhiteSpace(main.InputNum.text))
            {
                index = Convert.ToInt32(main.InputNum.text);
            }

            C2MP_SlotsPiggyBanker_Test_Bonus slotsOperation = new C2MP_SlotsPiggyBanker_Test_Bonus()
            {
                Type = Type,
                Index = index,
            };

            SessionComponent.Instance.Session.Send(slotsOperation);
        }

        private void CreateView()
        {
            FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
            main = FUIPigBankTest.CreateInstance();
            main.Name = "PigBankTest";
            main.MakeFullScreenAndCenter();
            this.Window = main.AddComponent<FUIWindowComponent>();
            this.IsAnim = true;
            ui.Add(main, false);
        }

        public override void SetBaseWindow()
        {
            this.SetBaseWindow(main.BaseWindow);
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
