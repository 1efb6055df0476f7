/*
 * Drives the virtual block list inside the FUIFriend panel from the shared lists in Friend_Helper.
 * An awake system calls Awake, which finds the parent FUIFriend and switches BlackList to virtual
 * mode. RefreshView, SetSearchView, RemoveData and RefreshList then rebind the list by choosing an
 * item renderer and setting numItems. isSearchState decides whether the full BlackPlayer_List or
 * BlackPlayer_SearchList backs the rows. Each row is a pooled FUIItem_BlackPlayerComponent whose
 * parent is this component, and Dispose clears that pool.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;
namespace ETHotfix
{

    [ObjectSystem]
    public class BlackPlayer_ComponentAwakeSystem : AwakeSystem<BlackPlayer_Component>
    {
        public override void Awake(BlackPlayer_Component self)
        {
            self.Awake();
        }
    }

    public class BlackPlayer_Component : Component
    {
        private FUIFriend fuiFriend;
        /// <summary>
        /// True while rows come from BlackPlayer_SearchList; RefreshView clears it, and
        /// SetSearchView leaves it set only when the search list has entries.
        /// </summary>
        private bool isSearchState;

        public void Awake()
        {
            fuiFriend = this.GetParent<FUIFriend>();
            // Virtual mode is switched on before any numItems is set, so only visible rows are
            // created and each is filled through itemRenderer by index.
            fuiFriend.BlackList.SetVirtual();
        }

        public void RefreshView()
        {
            isSearchState = false;
            fuiFriend.BlackList.itemRenderer = RenderView;
            // Setting numItems makes the virtual list call the current itemRenderer for visible
            // indexes, so the renderer is assigned first.
            fuiFriend.BlackList.numItems = Friend_Helper.BlackPlayer_List.Count;
            // The empty-state element shows only when the block list has no entries.
            fuiFriend.No_Black.Visible = Friend_Helper.BlackPlayer_List.Count <= 0;
        }

        /// <summary>
        /// Removes the first entry whose Id matches info.Id from the full list; an Id not in the
        /// list changes nothing.
        /// </summary>
        public void RemoveData(M_Role_Base_Info info)
        {
            for (int i = 0; i < Friend_Helper.BlackPlayer_List.Count; i++)
            {
                M_Role_Base_Info roleInfo = Friend_Helper.BlackPlayer_List[i];
                if (roleInfo.Id == info.Id)
                {
                    Friend_Helper.BlackPlayer_List.Remove(roleInfo);
                    break;
                }
            }

            // In search mode the rows come from the search list, which this method leaves
            // unchanged, so the visible list is not rebound.
            if (!isSearchState)
            {
                fuiFriend.BlackList.itemRenderer = RenderView;
                fuiFriend.BlackList.numItems = Friend_Helper.BlackPlayer_List.Count;
                fuiFriend.No_Black.Visible = Friend_Helper.BlackPlayer_List.Count <= 0;
            }
        }

        /// <summary>
        /// Copies info.PlayerState to the entry with the same Id in the full list and, in search
        /// mode, also in the search list; entries already in that state are left alone. isRefresh
        /// decides whether the list is rebound afterward, with the search renderer in search mode
        /// and the full one otherwise.
        /// </summary>
        public void RefreshList(M_Role_Base_Info info, bool isRefresh)
        {
            for (int i = 0; i < Friend_Helper.BlackPlayer_List.Count; i++)
            {
                if (Friend_Helper.BlackPlayer_List[i].Id == info.Id)
                {
                    if (Friend_Helper.BlackPlayer_List[i].PlayerState == info.PlayerState)
                    {
                        break;
                    }

                    Friend_Helper.BlackPlayer_List[i].PlayerState = info.PlayerState;
                    break;
                }
            }

            if (isSearchState)
            {
                for (int i = 0; i < Friend_Helper.BlackPlayer_SearchList.Count; i++)
                {
                    if (Friend_Helper.BlackPlayer_SearchList[i].Id == info.Id)
                    {
                        if (Friend_Helper.BlackPlayer_SearchList[i].PlayerState == info.PlayerState)
                        {
                            break;
                        }

                        Friend_Helper.BlackPlayer_SearchList[i].PlayerState = info.PlayerState;
                        break;
                    }
                }

                if (isRefresh)
                {
                    fuiFriend.BlackList.itemRenderer = RenderViewForSearch;
                    fuiFriend.BlackList.numItems = Friend_Helper.BlackPlayer_SearchList.Count;
                    // In search mode the empty element stays hidden, since SetSearchView keeps
                    // this mode only with a non-empty search list.
                    fuiFriend.No_Black.Visible = false;
                }
            }
            else
            {
                if (isRefresh)
                {
                    fuiFriend.BlackList.itemRenderer = RenderView;
                    fuiFriend.BlackList.numItems = Friend_Helper.BlackPlayer_List.Count;
                    fuiFriend.No_Black.Visible = Friend_Helper.BlackPlayer_List.Count <= 0;
                }
            }
        }

        private void RenderView(int index, GObject obj)
        {
            // GetFromPool takes a pooled row component for this GObject with this component as
            // parent, and SetData fills it from the entry at the same index.
            FUIItem_BlackPlayerComponent.GetFromPool(obj, this).SetData(Friend_Helper.BlackPlayer_List[index], index,
                fuiFriend.BlackList);
        }

        /// <summary>
        /// Enters search mode only when something matched; otherwise the tip is shown and the list
        /// falls back to the full block list.
        /// </summary>
        public void SetSearchView()
        {
            isSearchState = true;
            if (Friend_Helper.BlackPlayer_SearchList.Count > 0)
            {
                fuiFriend.BlackList.itemRenderer = RenderViewForSearch;
                fuiFriend.BlackList.numItems = Friend_Helper.BlackPlayer_SearchList.Count;
                fuiFriend.No_Black.Visible = false;
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.SearchBlackNull);
                isSearchState = false;
                fuiFriend.BlackList.itemRenderer = RenderView;
                fuiFriend.BlackList.numItems = Friend_Helper.BlackPlayer_List.Count;
                fuiFriend.No_Black.Visible = Friend_Helper.BlackPlayer_List.Count <= 0;
            }
        }

        private void RenderViewForSearch(int index, GObject obj)
        {
            FUIItem_BlackPlayerComponent.GetFromPool(obj, this).SetData(Friend_Helper.BlackPlayer_SearchList[index],
                index, fuiFriend.BlackList);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Disposes the shared row pool for FUIItem_BlackPlayerComponent after the base
            // component is disposed.
            ItemPoolComponent<FUIItem_BlackPlayerComponent>.DisposePool();
        }
    }
}
