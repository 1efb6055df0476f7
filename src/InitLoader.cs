/*
 * Loads the lobby and common UI resources for the "Init" loader, then creates the UI window
 * components. LoadAsync caps the frame rate and awaits the base loader. It sets two GoldHelper
 * values, then starts every package load, one bundle load and the common audio load through the
 * GameScene component before awaiting any of them. ETTaskHelper.WaitAll awaits the whole batch
 * while its callback advances progress. CreatView then adds the window components to the same
 * GameScene, and progress is forced to 100 at the very end.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Tags this class with the loader name "Init"; every other loader in this document carries its
    /// own name the same way.
    /// </summary>
    [Loader("Init")]
    public class InitLoader : LoaderBase
    {
        /// <summary>
        /// Each load call is made before anything is awaited, so the requests are all in flight
        /// together rather than one after another. CreatView runs only once every one of them has
        /// completed.
        /// </summary>
        public override async ETModel.ETTask LoadAsync()
        {
            // The rate is set to 30 here. The slot loaders set 60 instead, so the rate in effect
            // is whichever one the last loader to run chose.
            Application.targetFrameRate = 30;
            await base.LoadAsync();

            // Both GoldHelper values are set once, after the base load and before any package is
            // requested or any window is created.
            GoldHelper.BPoint = true;
            GoldHelper.GoldRate = 1;

            // Despite the variable name, this is the GameScene component of Game.Scene; every
            // package, the bundle and the audio below are requested through it.
            var gameComponentPool = Game.Scene.GetComponent<GameScene>();
            // Reset to 0 because the WaitAll callback only ever adds to it.
            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Common"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("GameLoad"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Dialog"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Waiting"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Tip"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Award"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("ModalLayer"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("ScrollNotice"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("VipUp"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("LvUp"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Shop"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Setting"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("PersonalDetails"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("VIP"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("GiftBag"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Chat"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("ReliefGold"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("GoldenWealth"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("CollectKey"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("MonthlyCard"));
            tasks.Add(gameComponentPool.AddFixedPackageAsync("Rank"));
            // The only bundle in this batch, requested with the fixed variant next to the fixed
            // packages.
            tasks.Add(gameComponentPool.LoadFixedBundleAsync("lobby_effect.unity3d"));

            // From here on, packages use AddPackageAsync rather than the fixed variant above.
            tasks.Add(gameComponentPool.AddPackageAsync("CommonOutGame"));
            tasks.Add(gameComponentPool.AddPackageAsync("Weal"));
            tasks.Add(gameComponentPool.AddPackageAsync("Account"));
            tasks.Add(gameComponentPool.AddPackageAsync("GiveGift"));
            tasks.Add(gameComponentPool.AddPackageAsync("Friend"));
            tasks.Add(gameComponentPool.AddPackageAsync("Login"));
            tasks.Add(gameComponentPool.AddPackageAsync("Lobby"));
            tasks.Add(gameComponentPool.AddPackageAsync("LobbyTop"));
            tasks.Add(gameComponentPool.AddPackageAsync("Room"));

            tasks.Add(gameComponentPool.AddPackageAsync("Table_1"));
            tasks.Add(gameComponentPool.AddPackageAsync("Table_4"));
            tasks.Add(gameComponentPool.AddPackageAsync("Table_8"));

            tasks.Add(gameComponentPool.AddPackageAsync("Info"));
            tasks.Add(gameComponentPool.AddPackageAsync("Mail"));
            tasks.Add(gameComponentPool.AddPackageAsync("Activity"));

            // The music component is added to GameScene here, and its common audio load joins the
            // same batch, so audio is awaited together with the packages.
            tasks.Add(gameComponentPool.AddFixedComponent<MusicSoundComponent>().LoadCommonAudioResources());
            // tasks.Count is read inside the callback, after the list is complete, so it is the
            // full batch size.
            await ETTaskHelper.WaitAll(tasks, () =>
            {
                // The batch holds 38 tasks, so 100 / 38 is 2 in integer division. If the callback
                // runs once per task, progress ends at 76, not 100.
                this.progress += 100 / tasks.Count;
            });

            // Windows are created only after every queued package, bundle and audio load has
            // finished.
            this.CreatView();
            // Set explicitly to make up the remainder lost to integer division in the callback.
            this.progress = 100;
        }

        /// <summary>
        /// Adds the UI components to GameScene in two regions: lobby windows with AddComponent,
        /// then shared windows with AddFixedComponent. Each one is hidden right after it is added,
        /// so none of them shows when loading ends. ModalLayerComponent goes first and is the only
        /// component here left unhidden.
        /// </summary>
        private void CreatView()
        {
            // Looked up again because the local in LoadAsync is not visible to this method.
            var gameComponentPool = Game.Scene.GetComponent<GameScene>();
            gameComponentPool.AddFixedComponent<ModalLayerComponent>();

            #region 外游大厅
            // The region header marks out-of-game lobby windows, all added with the non-fixed
            // AddComponent.
            gameComponentPool.AddComponent<FUIUpdateNoticeComponent>().Hide();
            gameComponentPool.AddComponent<FUIActivityComponent>().Hide();
            gameComponentPool.AddComponent<FUIOnline_HelpComponent>().Hide();

            //登录界面
            gameComponentPool.AddComponent<FUIPhoneLoginComponent>().Hide();
            gameComponentPool.AddComponent<FUIForgotPasswordComponent>().Hide();
            gameComponentPool.AddComponent<FUIRegisterAccountComponent>().Hide();

            gameComponentPool.AddComponent<FUIMailComponent>().Hide();
            gameComponentPool.AddComponent<FUIIDLoginComponent>().Hide();

            gameComponentPool.AddComponent<FUISetPasswordComponent>().Hide();
            gameComponentPool.AddComponent<FUIWealComponent>().Hide();

            gameComponentPool.AddComponent<FUIActivityRankHelpComponent>().Hide();

            gameComponentPool.AddComponent<FUIGiveGiftComponent>().Hide();
            gameComponentPool.AddComponent<FUIGiveGiftSureComponent>().Hide();
            gameComponentPool.AddComponent<FUIGiveGiftSecondSureComponent>().Hide();

            gameComponentPool.AddComponent<FUISetPayCodeComponent>().Hide();
            gameComponentPool.AddComponent<FUIFindPayCodeComponent>().Hide();
            gameComponentPool.AddComponent<FUIVerifyPayCodeComponent>().Hide();

            gameComponentPool.AddComponent<FUIFindPasswordComponent>().Hide();
            gameComponentPool.AddComponent<FUIQuestionSetComponent>().Hide();
            gameComponentPool.AddComponent<FUIQuestionVerifyComponent>().Hide();
            gameComponentPool.AddComponent<FUIBindPhoneComponent>().Hide();

            gameComponentPool.AddComponent<FUIFriendComponent>().Hide();

            gameComponentPool.AddComponent<FUIRoomDialogComponent>().Hide();

            gameComponentPool.AddComponent<FUIMonthlyCardDailyGetComponent>().Hide();
            gameComponentPool.AddComponent<FUIMonthlyCardMiniMumFundComponent>().Hide();

            #endregion

            #region 公共固定部分
            //排行
            gameComponentPool.AddFixedComponent<FUIRankComponent>().Hide();
            //月卡
            gameComponentPool.AddFixedComponent<FUIMonthlyCardComponent>().Hide();

            // Shared windows use AddFixedComponent, the same fixed variant used for packages such
            // as Rank and MonthlyCard in LoadAsync.
            gameComponentPool.AddFixedComponent<FUIAccountBannedComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIMonthlyCardHelpComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIUserInfoTestComponent>().Hide();

            gameComponentPool.AddFixedComponent<FUIReliefGoldComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIChatComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIRedPackerComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIFirstChargeViewComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIVIPComponent>().Hide();

            gameComponentPool.AddFixedComponent<FUIPersonalDetailsComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIBindFaceBookComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIGoodEvaluateDialogComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUINameSettingComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIWhatsAppSettingComponent>().Hide();

            gameComponentPool.AddFixedComponent<FUIPlayerIconSelectComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUISettingComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIShopComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIOtherPlayerComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUILookBigIconComponent>().Hide();

            // Waiting, tip and dialog windows are created here, after packages with matching names
            // were loaded in LoadAsync.
            gameComponentPool.AddFixedComponent<FUIWaitingComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUITipComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIDialogComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIErrorCodeDialogComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIAwardComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIGiveGift_AwardComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIVipUpComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUILvUpComponent>().Hide();

            gameComponentPool.AddFixedComponent<FUIReportComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIAwardEffectComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUITransparentDialogComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUILoginGiftBagComponent>().Hide();

            gameComponentPool.AddFixedComponent<FUICollectkey_HelpComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIAnonym_HelpComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIGoldenWealth_HelpComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIDiscountGiftBagComponent>().Hide();
            gameComponentPool.AddFixedComponent<FUIDiscountBoxComponent>().Hide();
            #endregion
        }
    }
}
