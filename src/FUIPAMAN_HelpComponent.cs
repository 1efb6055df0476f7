/*
 * Shows a help window whose pages are laid out side by side in a horizontally scrolling list. Left
 * and right buttons wrap around, and a page list marks the current page. Awake builds the view and
 * hooks up the buttons and the scroll event. Show measures the page count, returns to page 0 and
 * syncs the marker before displaying.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPAMAN_HelpComponentAwakeSystem : AwakeSystem<FUIPAMAN_HelpComponent>
    {
        public override void Awake(FUIPAMAN_HelpComponent self)
        {
            self.Awake();
        }
    }
    public class FUIPAMAN_HelpComponent : WindowComponent
    {
        private FUIPAMAN_Help help;
        private int pageCount;
        private int currentPage;
        public void Awake()
        {
            CreateView();
            help.closeButton.onClick.Add(() => { MusicSoundComponent.Instance.PlayButtonClickSound(); Hide(); });
            help.right.self.onClick.Add(OnClickRightButton);
            help.left.self.onClick.Add(OnClickLeftButton);
            help.Itemlist.scrollPane.onScroll.Add(SetCurrentPage);
        }

        public void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            help = FUIPAMAN_Help.CreateInstance();
            help.Name = "PAMAN_Help";
            Window = help.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            fuiComponent.Add(help, false);
        }
        public override void Show()
        {
            // Bounds are fixed first so the widths reflect the current layout. The page count is
            // content width over view width, truncated; for example, 3000-wide content in a
            // 1000-wide view gives 3 pages.
            help.Itemlist.EnsureBoundsCorrect();
            pageCount = (int)(help.Itemlist.scrollPane.contentWidth / help.Itemlist.scrollPane.viewWidth);
            help.Itemlist.scrollPane.SetCurrentPageX(0, false);
            this.SetCurrentPage();
            base.Show();
        }
        /// <summary>
        /// Also serves as the scroll handler, so dragging the list keeps currentPage and the page
        /// marker in step.
        /// </summary>
        private void SetCurrentPage()
        {
            this.currentPage = help.Itemlist.scrollPane.currentPageX;
            this.RefreshButtonAndMark();
        }

        private void OnClickLeftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Left from page 0 wraps to the last page, pageCount - 1.
            if (this.currentPage > 0)
            {
                this.help.Itemlist.scrollPane.SetCurrentPageX(--this.currentPage, true);
            }
            else
            {
                this.currentPage = this.pageCount - 1;
                this.help.Itemlist.scrollPane.SetCurrentPageX(this.currentPage, true);
            }
            this.RefreshButtonAndMark();
        }

        private void OnClickRightButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Right from the last page wraps back to page 0.
            if (this.currentPage < this.pageCount - 1)
            {
                this.help.Itemlist.scrollPane.SetCurrentPageX(++this.currentPage, true);
            }
            else
            {
                this.currentPage = 0;
                this.help.Itemlist.scrollPane.SetCurrentPageX(this.currentPage, true);
            }
            this.RefreshButtonAndMark();
        }
        private void RefreshButtonAndMark()
        {
            this.help.pageList.selectedIndex = currentPage;
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // The help view is disposed after the base component and the reference is cleared.
            this.help.Dispose();
            this.help = null;
        }
    }
}
