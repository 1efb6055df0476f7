/*
 * Review-request dialog at sort order 40 with two buttons. Sure opens the store link from the web
 * config, asks the server for the good-review gift bag and hides. Next only hides.
 * Show_GoodEvaluateEvent decides whether the dialog appears at all.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGoodEvaluateDialogComponentAwakeSystem : AwakeSystem<FUIGoodEvaluateDialogComponent>
    {
        public override void Awake(FUIGoodEvaluateDialogComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// 好评
    /// </summary>
    public class FUIGoodEvaluateDialogComponent : WindowComponent
    {
        #region 字段

        FUIGoodEvaluateDialog fuiGoodEvaluate;
        #endregion
        public void Awake()
        {
            CreateView();
            SortingOrder = 40;

            fuiGoodEvaluate.Btn_Sure.onClick.Add(OnClickSure);
            fuiGoodEvaluate.Btn_Next.onClick.Add(OnClickNext);
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiGoodEvaluate = FUIGoodEvaluateDialog.CreateInstance();
            fuiGoodEvaluate.Name = "GoodEvaluateDialog";
            fuiGoodEvaluate.MakeFullScreenAndCenter();
            Window = fuiGoodEvaluate.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiGoodEvaluate);
        }
        /// <summary>
        /// 点击测评跳转到应用商店.
        /// </summary>
        public void OnClickSure()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.AppStoreUrl);
            // The gift request goes out right after the link is opened and is not awaited.
            GiftBagHelper.RequestGiftBagGetAsync(EGiftBagType.GoodEvaluateGiftBag).Coroutine();
            Hide();
        }
        public void OnClickNext()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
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

    /// <summary>
    /// Raised after a big win: the dialog shows once to a player of its unlock level whose
    /// good-review gift bag is not claimed yet.
    /// </summary>
    [Event("Show_GoodEvaluate")]
    public class Show_GoodEvaluateEvent : AEvent
    {
        public override void Run()
        {
            // The key includes the player id, so the shown-once flag is kept per player in this
            // device's PlayerPrefs.
            string key = PlayerPrefsSaveKey.GoodEvaluateInfo + UserInfoComponent.Instance.UserInfo.NPlayerId;
            // All three must hold: level at or above the unlock level, gift bag not claimed, and
            // no saved flag.
            if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.GoodEvaluate)
                && !UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.GoodEvaluateGiftBag)
                && !Game.Scene.GetComponent<PlayerPrefsComponent>().Load(key, false))
            {
                // The flag is saved before showing, so even if the dialog is closed through Next,
                // it does not come back for this player.
                Game.Scene.GetComponent<PlayerPrefsComponent>().Save(key, true);
                Game.Scene.GetComponent<FUIGoodEvaluateDialogComponent>().Show();
            }
        }
    }
}
