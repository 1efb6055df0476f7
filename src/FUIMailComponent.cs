/*
 * Drives the mail window: it builds the view, lists the mails cached in MailHelper.MailList, shows
 * the selected mail's text, sender, expiry and rewards, and turns read, receive and delete actions
 * into server requests. Show either renders the cached list or asks MailHelper to fetch it, and
 * the fetch calls back RefreshData, which then shows the window. A successful reply from
 * MailHelper.MailOptAsync comes back into MailOpt, which updates the cached mail and calls
 * RefreshMail again. The selected mail is found by using the list widget's selected index as an
 * index into MailHelper.MailList, so both must keep the same order.
 */
using System;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public class FUIMailComponent: WindowComponent
    {
        private FUIMail fuiMail;
        private MailItemComponent mailItemComponent;
        private MailAwardComponent mailAwardComponent;
        private object selectedObject;
        /// <summary>
        /// Valid only while the list is non-empty and the widget's selection is in range, because
        /// the index is read straight from the item list.
        /// </summary>
        private M_Mail SelectedMail => MailHelper.MailList[mailItemComponent.SelectedIndex];

        /// <summary>
        /// These values are sent as the opt code in C2G_Mail_Opt: Read is 1, Receive 2 and Delete
        /// 3.
        /// </summary>
        public enum EmailOpt
        {
            Read=1,
            Receive,
            Delete,
        }
        
        public enum EMailContentControl
        {
            Normal,
            Empty,
        }
        
        /// <summary>
        /// The members are used as raw controller page indices, so Receive is page 0 and Delete is
        /// page 1.
        /// </summary>
        public enum EMailOptControl
        {
            Receive,
            Delete
        }
        
        /// <summary>
        /// Must run before Show, because Show and the refresh methods use the sub-components
        /// created here.
        /// </summary>
        public void Awake()
        {
            CreateView();
            mailItemComponent = fuiMail.AddComponent<MailItemComponent, GList>(fuiMail.mailList);
            mailAwardComponent = fuiMail.AddComponent<MailAwardComponent, GList>(fuiMail.mailAwardList);
            fuiMail.deletButton.onClick.Add(OnClickDeletButton);
            fuiMail.getButton.onClick.Add(OnClickGetButton);
            fuiMail.BaseWindow.closeButton.onClick.Add(() =>
            {
                // Closing asks for a fresh mail red dot before the window hides.
                Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("Mail");
                MusicSoundComponent.Instance.PlayButtonClickSound();
                this.Hide();
            });
            fuiMail.mailList.onClickItem.Add(context =>
            {
                // Clicking the item that is already selected does nothing, so no second read
                // request is sent and no sound plays.
                if (this.selectedObject==context.data)
                    return;
                MusicSoundComponent.Instance.PlayButtonClickSound();
                RefreshMail();
            
                this.selectedObject = context.data;
            });
            fuiMail.mainContent.content.onClickLink.Add(OnClickJumpUrl);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.fuiMail= FUIMail.CreateInstance();
            this.fuiMail.Name = "Mail";
            this.fuiMail.MakeFullScreenAndCenter();
            this.Window = fuiMail.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(this.fuiMail, false);
        }
        
        /// <summary>
        /// The window itself is shown by RefreshData once data exists, either now or after the list
        /// request returns.
        /// </summary>
        public override void Show()
        {
            if (MailHelper.MailList!=null)
            {
                RefreshData();
            }
            else
            {
                MailHelper.RequestMailListAsync().Coroutine();
            }
        }

        /// <summary>
        /// Item and reward entries go back to their pools on hide, so the next Show rebuilds them
        /// from MailList.
        /// </summary>
        public override void Hide()
        {
            base.Hide();
            mailItemComponent.Clear();
            mailAwardComponent.Clear();
        }

        public void RefreshData()
        {
            SetItemList();
            RefreshMail();
            base.Show();
        }

        private void SetItemList()
        {
            // InitMailItems appends to the list, so this relies on Hide having cleared it before
            // the next Show.
            mailItemComponent.InitMailItems(MailHelper.MailList);
        }
        
        private void OnClickGetButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            MailHelper.MailOptAsync(SelectedMail.Id, (int)EmailOpt.Receive).Coroutine();
        }
        
        private void OnClickDeletButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            MailHelper.MailOptAsync(SelectedMail.Id, (int)EmailOpt.Delete).Coroutine();
        }

        private void RefreshMail()
        {
            // Controller page 1 shows the empty state when there are no mails, and page 0 shows
            // the normal content.
            fuiMail.NoMailControl.SetSelectedIndex(MailHelper.MailList.Count == 0 ? 1 : 0);
            if(MailHelper.MailList.Count==0)
                return;
            // A mail in the UnKnow state is first marked read on the server; the reply reaches
            // MailOpt, which sets the new state and calls back here to render the content.
            if (SelectedMail.State==(int)EMailState.UnKnow)
            {
               MailHelper.MailOptAsync(SelectedMail.Id, (int) EmailOpt.Read).Coroutine();
            }
            else
            {
                RefreshMailContent();
            }
        }

        private void RefreshMailContent()
        {
            M_Mail mail = SelectedMail;
            fuiMail.mainContent.content.text = SelectedMail.Content;
            fuiMail.mailTitleText.text = mail.Title;
            fuiMail.sendPlayerText.text = mail.Sender.Name;
            fuiMail.expirationTimeText.text = GetExpirationTime(mail.EndTime);
            // The award controller goes to page 0 when the mail has no rewards and to page 1 when
            // it has some.
            fuiMail.AwardControl.selectedIndex=mail.Rewards.count==0? (int)EMailOptControl.Receive : (int)EMailOptControl.Delete;
            mailAwardComponent.InitMailAward(mail.Rewards);
            // A read mail offers receiving while rewards exist and deleting otherwise; a received
            // mail offers only deleting, and the list item's look changes to match.
            if (mail.State==(int)EMailState.MarkRead)
            {
                mailItemComponent.MarkRead();
                fuiMail.GetStateControl.SetSelectedIndex(mail.Rewards.count==0? (int)EMailOptControl.Delete : (int)EMailOptControl.Receive);
            }
            else if (mail.State==(int)EMailState.AlreadyReceived)
            {
                mailItemComponent.AlreadyReceived();
                fuiMail.GetStateControl.SetSelectedIndex((int)EMailOptControl.Delete);
                fuiMail.GetStateControl.SetSelectedIndex((int)EMailOptControl.Delete);
            }
        }

        public void MailOpt(long id,int state,M_Rewardss rewards)
        {
            M_Mail mail = SelectedMail;
            // A reply for a mail other than the selected one is not applied; a tip is shown
            // instead.
            if (mail.Id!=id)
            {
                FUITipComponent.Instance.ShowView(MailLanguageId.SelectMailError);
                return;
            }
            switch ((EMailState)state)
            {
                case EMailState.MarkRead:
                    mail.State = state;
                    break;
                case EMailState.AlreadyReceived:
                    mail.State = state;
                    Game.EventSystem.Run("ShowView_Award",rewards);
                    break;
                case EMailState.AlreadyDeleted:
                    // The removal from MailList must come before DeleteSelectedMailItem, because
                    // that call moves the selection this index is read from.
                    MailHelper.MailList.RemoveAt(mailItemComponent.SelectedIndex);
                    mailItemComponent.DeleteSelectedMailItem();
                    break;
                default:
                    FUITipComponent.Instance.ShowView(MailLanguageId.UnKnowMailState);
                    break;
            }
            // Redraws with the new state, or with the newly selected mail after a delete.
            RefreshMail();
        }

        /// <summary>
        /// Returns the days left until endTime by server time, truncated toward zero: 2 days 18
        /// hours gives 2, and 10 hours past expiry also gives 0.
        /// </summary>
        public string GetExpirationTime(long endTime)
        {
            DateTime nowTime = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(),DateTimeKind.Utc);
            DateTime invalidTime=new DateTime(endTime,DateTimeKind.Utc);
            var remainTime = invalidTime.Subtract(nowTime);
            return MailLanguageId.ExpirationTime((int)remainTime.TotalDays);
        }
        
        private void OnClickJumpUrl(EventContext context)
        {
            // Only a link whose data is jumpUrl opens the configured mail content URL; any other
            // link is ignored.
            if (context.data.ToString()=="jumpUrl")
            {
                ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.MailContentUrl);
            }
        }
    }
}
