/*
 * Drives the sending panel. A recent-player list and a digits-only search share one virtual list,
 * and the panel shows how much gold may be sent along with the daily limit. SetPlayeList and
 * SetSearchPlayer each replace their own backing list and point the list's renderer at it, so
 * whichever refresh ran last decides what is displayed. A successful send moves the recipient to
 * the top of the player list. RefreshInfo recomputes CanSendGold from VIP level, the kept-gold
 * limit and a per-thousand service charge.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 简短赠送界面
    /// </summary>
    [ObjectSystem]
    public class GiveGiftComponentAwakeSystem : AwakeSystem<GiveGiftComponent, FUIGiveGift_Center>
    {
        public override void Awake(GiveGiftComponent self, FUIGiveGift_Center main)
        {
            self.Awake(main);
        }
    }

    public class GiveGiftComponent : Component
    {
        private FUIGiveGift_Center main;
        /// <summary>
        /// Recent players: the server list reversed, with the latest recipient moved to index 0.
        /// </summary>
        private List<M_Role_Base_Info> PlayerListInfos;
        private List<M_Role_Base_Info> SearchPlayerListInfos;
        /// <summary>
        /// Gold the player may send after keeping the VIP kept-gold limit and paying the charge. It
        /// is 0 whenever sending is not allowed.
        /// </summary>
        public long CanSendGold;

        public void Awake(FUIGiveGift_Center main)
        {
            this.main = main;
            this.SearchPlayerListInfos = new List<M_Role_Base_Info>();
            this.PlayerListInfos = new List<M_Role_Base_Info>();
            this.main.PlayerList.SetVirtual();
            this.main.Btn_QuickSearch.onClick.Add(OnClickSearchButton);
            this.main.quickSearch_Input.onFocusOut.Add(OnSearchInputFocusOut);
        }

        public void Init()
        {
            this.main.quickSearch_Input.text = "";
            this.RefreshInfo();
        }

        #region 按钮点击
        /// <summary>
        /// 点击搜索玩家
        /// </summary>
        private void OnClickSearchButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Keeps only digits, so "ab 12-3" becomes 123. Text with no digits clears the box and
            // sends nothing.
            var inputText = Regex.Replace(this.main.quickSearch_Input.text.Trim(), @"[^0-9]+", "");
            if (string.IsNullOrWhiteSpace(inputText))
            {
                this.main.quickSearch_Input.text = "";
                return;
            }
            // The digits are compared with both the player's own id and phone number, which blocks
            // searching for oneself.
            if (System.Convert.ToInt64(inputText) == UserInfoComponent.Instance.UserInfo.NPlayerId || inputText == UserInfoComponent.Instance.UserInfo.Phone)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.CantSendToSelf);
                this.main.quickSearch_Input.text = "";
                return;
            }
            // Writes the cleaned digits back so the box shows exactly what was searched.
            this.main.quickSearch_Input.text = inputText;
            GiveGiftHelper.RequestSearchPlayerAsync(System.Convert.ToInt64(inputText)).Coroutine();
        }
        #endregion

        /// <summary>
        /// 关闭界面再次打开时清空界面
        /// </summary>
        public void Clear()
        {
            if (this.PlayerListInfos != null)
            {
                this.main.quickSearch_Input.text = "";
                this.PlayerListInfos.Clear();
                this.RefreshPlayerList();
            }
        }

        /// <summary>
        /// 输入框失去焦点
        /// </summary>
        private void OnSearchInputFocusOut()
        {
            // Clearing on focus loss also switches the list from search results back to the player
            // list.
            if (string.IsNullOrWhiteSpace(Regex.Replace(this.main.quickSearch_Input.text.Trim(), @"[^0-9]+", "")))
            {
                this.main.quickSearch_Input.text = "";
                this.RefreshPlayerList();
            }
        }

        /// <summary>
        /// 设置玩家列表数据
        /// </summary>
        /// <param name="playerInfos"></param>
        public void SetPlayeList(IList<M_Role_Base_Info> playerInfos)
        {
            this.PlayerListInfos = new List<M_Role_Base_Info>();
            // Makes a reversed copy, so the last server entry is shown first and the caller's list
            // is not modified.
            this.PlayerListInfos.AddRange(playerInfos.Reverse());
            this.RefreshPlayerList();
        }

        /// <summary>
        /// 设置搜索玩家列表数据
        /// </summary>
        /// <param name="info"></param>
        public void SetSearchPlayer(M_Role_Base_Info info)
        {
            this.SearchPlayerListInfos = new List<M_Role_Base_Info>();
            this.SearchPlayerListInfos.Add(info);
            this.RefreshPlayerListForSearch();
        }

        /// <summary>
        /// 刷新玩家列表
        /// </summary>
        public void RefreshPlayerListForSearch()
        {
            // Both refresh methods drive the same PlayerList and pick their data source by
            // swapping itemRenderer. The renderer must be set before numItems, which triggers
            // rendering.
            this.main.PlayerList.itemRenderer = this.RenderPlayerListItemForSearch;
            this.main.PlayerList.numItems = this.SearchPlayerListInfos.Count;
            this.main.No_Player.Visible = this.SearchPlayerListInfos.Count <= 0;
            this.main.PlayerList.scrollPane.ScrollTop();
        }

        /// <summary>
        /// 刷新玩家列表
        /// </summary>
        public void RefreshPlayerList()
        {
            this.main.PlayerList.itemRenderer = this.RenderPlayerListItem;
            this.main.PlayerList.numItems = this.PlayerListInfos.Count;
            this.main.No_Player.Visible = this.PlayerListInfos.Count <= 0;
            this.main.PlayerList.scrollPane.ScrollTop();
        }

        /// <summary>
        /// 玩家滚动项渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        private void RenderPlayerListItem(int index, GObject obj)
        {
            FUIItem_GiveGiftPlayerComponent.GetFromPool(obj, this).SetData(this.PlayerListInfos[index], index, this.main.PlayerList);
        }

        /// <summary>
        /// 玩家搜索滚动项渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="obj"></param>
        private void RenderPlayerListItemForSearch(int index, GObject obj)
        {
            FUIItem_GiveGiftPlayerComponent.GetFromPool(obj, this).SetData(this.SearchPlayerListInfos[index], index, this.main.PlayerList);
        }

        /// <summary>
        /// 赠送玩家成功调整位置
        /// </summary>
        /// <param name="info"></param>
        public void SendSuccess(M_Role_Base_Info info)
        {
            this.main.quickSearch_Input.text = "";
            for (var i = 0; i < this.PlayerListInfos.Count; i++)
            {
                if (this.PlayerListInfos[i].Id == info.Id)
                {
                    // Removes any existing entry with the same Id and then inserts at the top. A
                    // new recipient grows the list by one; a known recipient only moves.
                    this.PlayerListInfos.RemoveAt(i);
                    break;
                }
            }

            this.PlayerListInfos.Insert(0, info);
            this.RefreshPlayerList();
        }

        /// <summary>
        /// 刷新信息
        /// </summary>
        public void RefreshInfo()
        {
            var remainedGoldNum = UserInfoComponent.Instance.UserGiveGiftInfo.RemainedGoldNum;
            var charge = UserInfoComponent.Instance.UserGiveGiftInfo.ServiceCharge;
            // VIP level 0 cannot send at all and also shows 0 remaining.
            if (VIPHelper.GetVipLv() == 0)
            {
                this.CanSendGold = 0;
                this.SetInfo(CanSendGold, 0);
                return;
            }
            // Gold at or below the VIP kept-gold limit leaves nothing to send.
            if (UserInfoComponent.Instance.UserInfo.NGold <= VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).keepGoldLimit)
            {
                this.CanSendGold = 0;
                this.SetInfo(CanSendGold, remainedGoldNum);
                return;
            }
            else
            {
                var tempGoldNum = (UserInfoComponent.Instance.UserInfo.NGold - VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).keepGoldLimit);
                // The charge is per thousand, and spare gold must cover the minimum gift plus its
                // charge. For example, a minimum of 10000 with charge 20 gives a threshold of
                // 10200.
                if (tempGoldNum < (GiveGiftHelper.lowerGiveNum + (GiveGiftHelper.lowerGiveNum * charge / 1000.00)))
                {
                    this.CanSendGold = 0;
                    this.SetInfo(CanSendGold, remainedGoldNum);
                    return;
                }
                // Deducts the charge from all spare gold and truncates: spare 800000 at charge 20
                // gives 800000 - 16000 = 784000.
                this.CanSendGold = (long)(tempGoldNum - tempGoldNum * (charge / 1000.00));
                this.SetInfo(CanSendGold, remainedGoldNum);
            }
        }

        /// <summary>
        /// 设置可赠送金币和剩余次数
        /// </summary>
        /// <param name="CanSendGold"></param>
        /// <param name="remainedGoldNum"></param>
        private void SetInfo(long CanSendGold, long remainedGoldNum)
        {
            this.main.CanSendGold.text = GoldHelper.ToBillionNumber(CanSendGold);
            // Proxy players and VIP levels above 17 get the unlimited label instead of a
            // remaining/limit figure.
            if(UserInfoComponent.Instance.UserInfo.PlayerType==(int)UserHelper.EPlayerType.Proxy || VIPHelper.GetVipLv() > 17)
            {
                this.main.DaySendLimit.text = VIPLanguageId.VIP_UnLimited;
                return;
            }
            // Negative remaining amounts are shown as 0.
            if (remainedGoldNum < 0)
            {
                remainedGoldNum = 0;
            }
            this.main.DaySendLimit.text = GoldHelper.ToBillionNumber(remainedGoldNum) + "/" + GoldHelper.ToBillionNumber(VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).giveGoldLimit);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Both renderers draw items from this pool, so it is released once here.
            ItemPoolComponent<FUIItem_GiveGiftPlayerComponent>.DisposePool();
        }
    }
}
