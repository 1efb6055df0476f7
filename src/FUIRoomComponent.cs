/*
 * Drives the room screen for the current game. It builds the view, marks the active stake rate,
 * shows the player's gold and the game icon, and handles the return, shop, quick-play and rate
 * buttons. The chosen room lives in RoomTableComponent.RoomConfig: quick play reads it, and a rate
 * change replaces it before entering the new room. Quick play and rate change each take a named
 * lock in MutexLockComponent, so repeated taps are dropped while one is pending, and each refusal
 * path releases its lock; failed entry checks open FUIRoomDialogComponent with the blocking
 * config.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using System.Threading;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIRoomComponentAwakeSystem : AwakeSystem<FUIRoomComponent>
    {
        public override void Awake(FUIRoomComponent self)
        {
            self.Awake();
        }
    }
    
    /// <summary>
    /// 房间房间交互组件
    /// </summary>
    public class FUIRoomComponent : Component
    {
        private FUIRoom fuiRoom;
        RoomTableComponent roomTableComponent;
        private CancellationTokenSource cancellationTokenSource;
        private GameObject Snow;
        private GameObject Light;
        public void Awake()
        {
            CreateView();
            fuiRoom.Btn_QuickGame.self.onClick.Add(OnClickQucikPlayButton);
            fuiRoom.closeButton.onClick.Add(OnClickReturnButton);
            fuiRoom.GoldAndShop.Btn_shop.onClick.Add(OnClickShopButton);
            roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
            fuiRoom.RoomTypeControl.selectedIndex = roomTableComponent.RoomConfig.RoomTypeCount;
            fuiRoom.Btn_Normal.onClick.Add(OnClickRateChoseButton);
            fuiRoom.Btn_VIP.self.onClick.Add(OnClickRateChoseButton);
            fuiRoom.Btn_Rich.onClick.Add(OnClickRateChoseButton);
            // Highlights the rate button that matches the config's current rate index.
            RefreshRoomState(roomTableComponent.RoomConfig.RoomRateIndex);
            Init();
            SetSpine();
        }

        public Vector2 GetGoldScreenPos()
        {
            // Returns the origin of the Gold_Pos marker in FairyGUI global (stage) coordinates.
            return fuiRoom.Gold_Pos.LocalToGlobal(Vector2.zero);
        }
        
        private void SetSpine()
        {
            // English uses the looping animation2 on the quick-play button, and every other
            // language uses animation1, both on track 0.
            if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                fuiRoom.Btn_QuickGame.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            }
            else
            {
                fuiRoom.Btn_QuickGame.spine_anim.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
            }
        }
        
        private void Init()
        {
            RefreshGold(UserInfoComponent.Instance.UserInfo);
            // Integer division followed by multiplying by ten drops the last digit of the room id,
            // e.g. 1023 becomes 1020, so ids that differ only in that digit share one
            // EServerGameId; its name completes the icon URL.
            var gameId = (EServerGameId)(int) (roomTableComponent.RoomConfig.Id / 10 * 10);
            fuiRoom.GameIcon.url = "ui://Room_NoCompression/" + gameId;

            // Both DFDC slot ids switch the VIP button to page 1; all other games use page 0.
            if (gameId == EServerGameId.Slots_DFDC || gameId == EServerGameId.Slots_DFDC_2)
            {
                fuiRoom.Btn_VIP.GameType.selectedIndex = 1;
            }
            else
            {
                fuiRoom.Btn_VIP.GameType.selectedIndex = 0;
            }
        }

        public void Reload()
        {
            Init();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiRoom = FUIRoom.CreateInstance();
            fuiRoom.Name = "Room";
            fuiRoom.MakeFullScreenAndCenter();
            fuiComponent.Add(fuiRoom, true);
        }
        
        public static void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("Room");
        }
        
        public void RefreshGold(UserInfo info)
        {
            GoldHelper.SetGold(fuiRoom.GoldAndShop.goldNumText, info.NGold);
        }
        
        public void AddGold(UserInfo info)
        {
            // Unlike RefreshGold, this plays the t0 transition on the gold display before writing
            // the new amount.
            fuiRoom.GoldAndShop.t0.Play();
            GoldHelper.SetGold(fuiRoom.GoldAndShop.goldNumText, info.NGold);
        }

        private void OnClickReturnButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<GameSceneComponent>().LeaveSceneAsync().Coroutine();
        }

        private void OnClickShopButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Opening the shop stores false under the FirstLiginNovice key for this player id
            // before raising the shop event.
            Game.Scene.GetComponent<PlayerPrefsComponent>()
                .Save("FirstLiginNovice" + UserInfoComponent.Instance.UserInfo.NPlayerId, false);
            Game.EventSystem.Run(EventIdType.ShowView_Shop);
        }

        public void OnClickQucikPlayButton()
        {
            // Enter fails while the EnterTable lock is held, so a second tap during a pending
            // entry is ignored.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("EnterTable"))
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (!IsCanEnter(roomTableComponent.RoomConfig))
            {
                Game.Scene.GetComponent<FUIRoomDialogComponent>().SetData(roomTableComponent.RoomConfig);
                Game.Scene.GetComponent<MutexLockComponent>().Leave("EnterTable");
                return;
            }
            var gameEntity = Game.Scene.GetComponent<GameEntityComponent>().GetCurrentEntityBase();
            // The download prompt appears only when the entity state is not IsExit and its total
            // size exceeds 1 MiB (1,048,576 bytes).
            if (gameEntity.State != EGameEntityStateType.IsExit && gameEntity.TotalSize > 1024 * 1024)
            {
                // Dividing the bytes by 1024 twice gives megabytes, e.g. 3,670,016 bytes gives
                // 3.50 with the F2 format.
                double size = gameEntity.TotalSize / 1024 * 1d / 1024;
                // The first callback releases the EnterTable lock; the second starts the quick
                // game without releasing the lock here.
                FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.GameDownLoad($"{size:F2}"),
                    () => { Game.Scene.GetComponent<MutexLockComponent>().Leave("EnterTable"); },
                    () => { RoomHelper.QuickStartAsync().Coroutine(); },true);
                return;
            }
            RoomHelper.QuickStartAsync().Coroutine();
        }
        
        public void OnClickRateChoseButton(EventContext context)
        {
            // The rate index is read as text from the tapped button's data.
            var index = ((GObject) context.sender).data.ToString();
            // Re-applies the current rate's highlight first, so a tap that is refused or ignored
            // leaves the active rate selected.
            RefreshRoomState(roomTableComponent.RoomConfig.RoomRateIndex);
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("ChangeRoomRate"))
            {
                return;
            }
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Tapping the rate already in use does nothing and releases the lock.
            if (roomTableComponent.RoomConfig.RoomRateIndex != Convert.ToInt32(index))
            {
                // The target room id comes from an enum name built from the current game entity,
                // "_Room_" and the index, e.g. X_Room_2; Enum.Parse throws if no such name exists.
                var serverId = (EServerMapId)System.Enum.Parse(typeof(EServerMapId),
                    Game.Scene.GetComponent<GameEntityComponent>().CurrentGameEntity + "_Room_" + index);
                var cfg = RoomHelper.GetConfig((int)serverId);
                if (!IsCanEnter(cfg))
                {
                    Game.Scene.GetComponent<FUIRoomDialogComponent>().SetData(cfg);
                    Game.Scene.GetComponent<MutexLockComponent>().Leave("ChangeRoomRate");
                    return;
                }
                // The config is replaced only after IsCanEnter passes, so a refused change keeps
                // the current room.
                roomTableComponent.RoomConfig = cfg;
                RoomHelper.EnterRoomAsync().Coroutine();
                RefreshRoomState(Convert.ToInt32(index));
            }
            else
            {
                Game.Scene.GetComponent<MutexLockComponent>().Leave("ChangeRoomRate");
            }
        }
        
        /// <summary>
        /// 刷新房间状态指示
        /// </summary>
        /// <param name="index">0:新手房、1:普通房、2:VIP房、3:富豪房</param>
        private void RefreshRoomState(int index)
        {
            // Index 0 only changes the new-player and normal buttons, and values outside 0 to 3
            // change nothing.
            if (index == 0)
            {
                fuiRoom.Btn_NewPlayer.selected = true;
                fuiRoom.Btn_Normal.selected = false;

            }
            if (index == 1)
            {
                fuiRoom.Btn_NewPlayer.selected = false;
                fuiRoom.Btn_VIP.self.selected = false;
                fuiRoom.Btn_Rich.selected = false;
                fuiRoom.Btn_Normal.selected = true;
            }
            if (index == 2)
            {
                fuiRoom.Btn_NewPlayer.selected = false;
                fuiRoom.Btn_VIP.self.selected = true;
                fuiRoom.Btn_Rich.selected = false;
                fuiRoom.Btn_Normal.selected = false;
            }
            if (index == 3)
            {
                fuiRoom.Btn_NewPlayer.selected = false;
                fuiRoom.Btn_VIP.self.selected = false;
                fuiRoom.Btn_Rich.selected = true;
                fuiRoom.Btn_Normal.selected = false;
            }
        }

        private bool IsCanEnter(RoomConfig config)
        {
            // Entry is refused when gold is below GoldLimit or VIP is below VipLimit. The level
            // limit applies only to new players, e.g. a level 3 player who is not new may still
            // enter a room with LvLimit 5.
            if (UserInfoComponent.Instance.UserInfo.NGold < config.GoldLimit ||
                VIPHelper.GetVipLv() < config.VipLimit || 
                (LvUpHelper.GetPlayerLv() < config.LvLimit && UserInfoComponent.Instance.UserInfo.IsNewPlayer))
            {
                return false;
            }
            return true;
        }
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            RemoveView();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
