/*
 * Drives the friend list panel. A single virtual list switches between showing
 * Friend_Helper.Friend_List and Friend_Helper.Friend_SearchList by swapping its itemRenderer and
 * numItems. isSearchState records which source is bound, and RefreshList and RemoveData check it
 * so that updates only rebind the list on screen. RefreshView resets the panel to the full list,
 * and SetSearchView switches it to the search results. Awake must run first because every other
 * method uses fuiFriend.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    /// <summary>
    /// 好友界面
    /// </summary>
    public class Friend_Component : Component
    {
        /// <summary>
        /// Parent view whose FriendList and No_Friend widgets every method drives; it is set in
        /// Awake.
        /// </summary>
        private FUIFriend fuiFriend;
        /// <summary>
        /// 是否搜索状态
        /// </summary>
        private bool isSearchState;
        public void Awake()
        {
            fuiFriend = this.GetParent<FUIFriend>();
            // In virtual mode the list creates items only for visible rows and calls itemRenderer
            // with the row index, so numItems must match the bound collection.
            fuiFriend.FriendList.SetVirtual();
        }

        /// <summary>
        /// 初始化界面 （打开界面时）
        /// </summary>
        public void RefreshView()
        {
            isSearchState = false;
            // The renderer and the count are always set as a pair, so each index the renderer
            // receives lies within Friend_List.
            fuiFriend.FriendList.itemRenderer = RenderView;
            fuiFriend.FriendList.numItems = Friend_Helper.Friend_List.Count;
            // The No_Friend placeholder is shown only when Friend_List is empty.
            fuiFriend.No_Friend.Visible = Friend_Helper.Friend_List.Count <= 0;
        }

        /// <summary>
        /// 刷新数据（更新状态 或者 有新好友）
        /// </summary>
        /// <param name="info"></param>
        /// <param name="isRefresh"></param>
        public void RefreshList(M_Role_Base_Info info, bool isRefresh)
        {
            // Copies only PlayerState onto the first friend entry with the same Id and leaves its
            // other fields alone; an Id that is not in the list changes nothing.
            for (int i = 0; i < Friend_Helper.Friend_List.Count; i++)
            {
                if (Friend_Helper.Friend_List[i].Id == info.Id)
                {
                    if (Friend_Helper.Friend_List[i].PlayerState != info.PlayerState)
                    {
                        Friend_Helper.Friend_List[i].PlayerState = info.PlayerState;
                    }
                    break;
                }
            }

            // Search results are updated as well while they are shown, so a state change appears
            // in whichever list is bound.
            if (isSearchState)
            {
                for (int i = 0; i < Friend_Helper.Friend_SearchList.Count; i++)
                {
                    if (Friend_Helper.Friend_SearchList[i].Id == info.Id)
                    {
                        if (Friend_Helper.Friend_SearchList[i].PlayerState != info.PlayerState)
                        {
                            Friend_Helper.Friend_SearchList[i].PlayerState = info.PlayerState;
                        }
                        break;
                    }
                }
                // With isRefresh false only the data changes. With true the results are rebound,
                // and No_Friend stays hidden because search mode is only kept when the result is
                // non-empty.
                if (isRefresh)
                {
                    fuiFriend.FriendList.itemRenderer = RenderViewForSearch;
                    fuiFriend.FriendList.numItems = Friend_Helper.Friend_SearchList.Count;
                    fuiFriend.No_Friend.Visible = false;
                }
            }
            else
            {
                if (isRefresh)
                {
                    fuiFriend.FriendList.itemRenderer = RenderView;
                    fuiFriend.FriendList.numItems = Friend_Helper.Friend_List.Count;
                    fuiFriend.No_Friend.Visible = Friend_Helper.Friend_List.Count <= 0;
                }
            }
        }

        /// <summary>
        /// 删除好友（删好友时）
        /// </summary>
        /// <param name="info"></param>
        public void RemoveData(M_Role_Base_Info info)
        {
            // Removes the first entry whose Id matches; the break stops the loop right after
            // Remove, so indices shifted by the removal are never visited.
            for (int i = 0; i < Friend_Helper.Friend_List.Count; i++)
            {
                M_Role_Base_Info baseinfo = Friend_Helper.Friend_List[i];
                if (baseinfo.Id == info.Id)
                {                   
                    Friend_Helper.Friend_List.Remove(baseinfo);
                    break;
                }
            }
            //更新在线好友数
            Game.Scene.GetComponent<FUIFriendComponent>().UpdateOnLineFriendCount();
            // In search mode the displayed results stay as they are, and the full list is rebound
            // only when it is the one being shown.
            if (!isSearchState)
            {
                fuiFriend.FriendList.itemRenderer = RenderView;
                fuiFriend.FriendList.numItems = Friend_Helper.Friend_List.Count;
                fuiFriend.No_Friend.Visible = Friend_Helper.Friend_List.Count <= 0;
            }
        }

        private void RenderView(int index, FairyGUI.GObject obj)
        {
            // The index comes from the virtual list, which was sized to Friend_List.Count when
            // this renderer was bound; the pooled item component for obj then draws that entry.
            FUIItem_FriendComponent.GetFromPool(obj, this).SetData(Friend_Helper.Friend_List[index], index, fuiFriend.FriendList);
        }

        /// <summary>
        /// 搜索好友后根据搜索结果显示列表
        /// </summary>
        public void SetSearchView()
        {
            isSearchState = true;
            // Empty search shows a tip and falls back to the plain friend list.
            if (Friend_Helper.Friend_SearchList.Count > 0)
            {
                fuiFriend.FriendList.itemRenderer = RenderViewForSearch;
                fuiFriend.FriendList.numItems = Friend_Helper.Friend_SearchList.Count;
                fuiFriend.No_Friend.Visible = false;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.SearchFriendNull);
                isSearchState = false;
                fuiFriend.FriendList.itemRenderer = RenderView;
                fuiFriend.FriendList.numItems = Friend_Helper.Friend_List.Count;
                fuiFriend.No_Friend.Visible = Friend_Helper.Friend_List.Count <= 0;
            }
        }

        private void RenderViewForSearch(int index, FairyGUI.GObject obj)
        {
            // Same as RenderView but reads Friend_SearchList, which matches the count set
            // alongside this renderer.
            FUIItem_FriendComponent.GetFromPool(obj, this).SetData(Friend_Helper.Friend_SearchList[index], index, fuiFriend.FriendList);
        }

        public override void Dispose()
        {
            // The guard makes repeated Dispose calls harmless, and the item pool is released only
            // on the first call.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Releases the pooled friend item components that RenderView and RenderViewForSearch
            // obtained.
            ItemPoolComponent<FUIItem_FriendComponent>.DisposePool();
        }
    }
}
