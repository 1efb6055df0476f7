/*
 * Fills the apply tab's virtual list from Friend_Helper's FriendApply_List, or from
 * FriendApply_SearchList while a quick search is active. isSearchState decides which list and
 * renderer are used: SetSearchView sets it, RefreshView clears it, and RemoveData and RefreshList
 * read it. Each redraw assigns itemRenderer before numItems, so rows render from the list that
 * numItems counted. The rows come from the FUIItem_ApplyPlayerComponent pool, which Dispose
 * releases.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FriendApply_ComponentAwakeSystem : AwakeSystem<FriendApply_Component>
    {
        public override void Awake(FriendApply_Component self)
        {
            self.Awake();
        }
    }

    public class FriendApply_Component : Component
    {
        private FUIFriend fuiFriend;
        /// <summary>
        /// True only after a search that matched at least one entry.
        /// </summary>
        private bool isSearchState;

        public void Awake()
        {
            fuiFriend = GetParent<FUIFriend>();
            // Virtual mode renders only the visible rows, through whichever itemRenderer is
            // currently assigned.
            fuiFriend.ApplyList.SetVirtual();
        }

        public void RefreshView()
        {
            isSearchState = false;
            fuiFriend.ApplyList.itemRenderer = RenderView;
            // numItems uses the renderer assigned just above, so both must come from the same
            // list.
            fuiFriend.ApplyList.numItems = Friend_Helper.FriendApply_List.Count;
            fuiFriend.No_Apply.Visible = Friend_Helper.FriendApply_List.Count <= 0;
        }

        /// <summary>
        /// Removes the first entry with a matching Id (at most one) and updates the red dot from
        /// the remaining count. Outside search view it also redraws the full list. For example,
        /// removing the only application turns the red dot off and shows No_Apply. An Id that is
        /// not in the list changes nothing but still refreshes the red dot.
        /// </summary>
        public void RemoveData(M_Role_Base_Info info)
        {
            for (int i = 0; i < Friend_Helper.FriendApply_List.Count; i++)
            {
                M_Role_Base_Info data = Friend_Helper.FriendApply_List[i];
                if (data.Id == info.Id)
                {
                    Friend_Helper.FriendApply_List.Remove(data);
                    break;
                }
            }
            Game.Scene.GetComponent<FUIFriendComponent>().SetApplyRedDot(Friend_Helper.FriendApply_List.Count > 0 ? true : false);

            if (!isSearchState)
            {
                fuiFriend.ApplyList.itemRenderer = RenderView;
                fuiFriend.ApplyList.numItems = Friend_Helper.FriendApply_List.Count;
                fuiFriend.No_Apply.Visible = Friend_Helper.FriendApply_List.Count <= 0;
            }
        }

        /// <summary>
        /// Copies only PlayerState from info into the matching entry of the full list, and in
        /// search view also into the matching entry of the search list. The list redraws only when
        /// isRefresh is true, which RefreshList in FUIFriendComponent passes when the window is
        /// showing and the apply tab is current.
        /// </summary>
        public void RefreshList(M_Role_Base_Info info, bool isRefresh)
        {
            for (int i = 0; i < Friend_Helper.FriendApply_List.Count; i++)
            {
                if (Friend_Helper.FriendApply_List[i].Id == info.Id)
                {
                    if (Friend_Helper.FriendApply_List[i].PlayerState != info.PlayerState)
                    {
                        Friend_Helper.FriendApply_List[i].PlayerState = info.PlayerState;
                    }
                    break;
                }
            }

            if (isSearchState)
            {
                for (int i = 0; i < Friend_Helper.FriendApply_SearchList.Count; i++)
                {
                    if (Friend_Helper.FriendApply_SearchList[i].Id == info.Id)
                    {
                        if (Friend_Helper.FriendApply_SearchList[i].PlayerState != info.PlayerState)
                        {
                            Friend_Helper.FriendApply_SearchList[i].PlayerState = info.PlayerState;
                        }
                        break;
                    }
                }

                if (isRefresh)
                {
                    fuiFriend.ApplyList.itemRenderer = RenderViewForSearch;
                    fuiFriend.ApplyList.numItems = Friend_Helper.FriendApply_SearchList.Count;
                    // A non-empty search result never shows the empty tip.
                    fuiFriend.No_Apply.Visible = false;
                }
            }
            else
            {
                if (isRefresh)
                {
                    fuiFriend.ApplyList.itemRenderer = RenderView;
                    fuiFriend.ApplyList.numItems = Friend_Helper.FriendApply_List.Count;
                    fuiFriend.No_Apply.Visible = Friend_Helper.FriendApply_List.Count <= 0;
                }
            }
        }

        private void RenderView(int index, FairyGUI.GObject obj)
        {
            // The index comes from the virtual list and stays below the numItems set from the same
            // list.
            FUIItem_ApplyPlayerComponent.GetFromPool(obj, this).SetData(Friend_Helper.FriendApply_List[index], index, fuiFriend.ApplyList);
        }

        public void SetSearchView()
        {
            // Reads the search list that QuickSearchPlayer filled just before, and enters search
            // state only if it has entries.
            isSearchState = Friend_Helper.FriendApply_SearchList.Count > 0;
            if (Friend_Helper.FriendApply_SearchList.Count > 0)
            {
                fuiFriend.ApplyList.itemRenderer = RenderViewForSearch;
                fuiFriend.ApplyList.numItems = Friend_Helper.FriendApply_SearchList.Count;
                fuiFriend.No_Apply.Visible = false;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.SearchApplyNull);
                // No match keeps the full list on screen, and isSearchState stays false, so
                // later RefreshList calls draw the full list.
                fuiFriend.No_Apply.Visible = Friend_Helper.FriendApply_List.Count <= 0;
            }
        }

        private void RenderViewForSearch(int index, FairyGUI.GObject obj)
        {
            FUIItem_ApplyPlayerComponent.GetFromPool(obj, this).SetData(Friend_Helper.FriendApply_SearchList[index], index, fuiFriend.ApplyList);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // DisposePool is a static method on the row type, so the shared row pool is released
            // once here rather than by each row.
            ItemPoolComponent<FUIItem_ApplyPlayerComponent>.DisposePool();
        }
    }
}
