/*
 * Shows a ban notice when the player is kicked, then ends the session either on a button press or
 * after a ten-second delay. The awake system calls Awake, which builds the FairyGUI view once and
 * registers it with FUIComponent. Show fills the text from the RG2C_Kick message, clears isQuit,
 * starts DelayQuit and then opens the window. The buttons and the timer share isQuit, so after a
 * button press the timer does not run Quit a second time.
 */
using System;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIAccountBannedComponentAwakeSystem : AwakeSystem<FUIAccountBannedComponent>
    {
        public override void Awake(FUIAccountBannedComponent self)
        {
            self.Awake();
        }
    }

    public class FUIAccountBannedComponent: Window_OneButton
    {
        private FUIAccountBanned fuiAccountBanned;

        /// <summary>
        /// Set by either button so the pending DelayQuit skips its own Quit call.
        /// </summary>
        private bool isQuit = false;
        
        public void Awake()
        {
            CreateView();
        }
        

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiAccountBanned = FUIAccountBanned.CreateInstance();
            fuiAccountBanned.Name = "AccountBanned";
            this.fuiAccountBanned.MakeFullScreenAndCenter();
            Window = fuiAccountBanned.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(this.fuiAccountBanned, false);
        }

        public override void Show(object[] objs)
        {
            // objs[0] must be the RG2C_Kick message; SetContentInfo reads its fields directly.
            SetContentInfo(objs[0] as RG2C_Kick);
            isQuit = false;
            DelayQuit().Coroutine();
            base.Show();
        }

        public override void OnCloseButtonClick()
        {
            base.OnCloseButtonClick();
            isQuit = true;
            Quit();
        }

        public override void OnOneButtonClick()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            isQuit = true;
            Hide();
            Quit();
        }

        private async ETVoid DelayQuit()
        {
            // Waits 10000 ms, which is ten seconds, before the automatic quit.
            await TimerComponent.Instance.WaitAsync(10000);
            if (!isQuit)
            {
                Quit();
            }
        }

        private void Quit()
        {
            // Outside the "Login" scene this logs out through the SDK; inside it, the realm and
            // main sessions are disposed directly.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Login")
            {
                Game.Scene.GetComponent<LoginSdkComponent>().Logout();
            }
            else
            {
                RealmSessionComponent.Instance.DisposeSession();
                SessionComponent.Instance.Session.Dispose();
            }
            
        }
        
        public void SetContentInfo(RG2C_Kick info)
        {
            // Days of 1000 or more count as a permanent ban; otherwise a positive Minute wins over
            // Days, e.g. Days 3 with Minute 0 shows the three-day text.
            if (info.Days >= 1000)
            {
                fuiAccountBanned.contentText.text = LoginLanguageId.ForeverBannedContent(info.AccountId);
            }
            else if (info.Minute > 0)
            {
                fuiAccountBanned.contentText.text = LoginLanguageId.TimeBannedMinuteContent(info.AccountId,info.Minute);
            }
            else
            {
                fuiAccountBanned.contentText.text = LoginLanguageId.TimeBannedContent(info.AccountId, info.Days);
            }

            // ForbiddenTime is read as UTC ticks and converted to local time; only the year, month
            // and day are shown.
            DateTime tempTime = new DateTime(info.ForbiddenTime, DateTimeKind.Utc).ToLocalTime();
            fuiAccountBanned.dataText.text =LoginLanguageId.Data(tempTime.Year,tempTime.Month,tempTime.Day);
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuiAccountBanned.BaseWindow);
        }
    }
}
