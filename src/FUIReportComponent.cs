/*
 * Report-player window. Init clears the form, stores the target account id and asks ReportHelper
 * for that player's profile. The reply comes back through SetUserInfo, which fills the header and
 * shows the window. On confirm, the positions of the ticked questions and the typed description
 * are sent with the stored id, and ReportHelper hides the window when the server accepts the
 * report.
 */
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using GButton = FairyGUI.GButton;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIReportComponentAwakeSystem : AwakeSystem<FUIReportComponent>
    {
        public override void Awake(FUIReportComponent self)
        {
            self.Awake();
        }
    }
    public class FUIReportComponent : Window_OneButton
    {
        private FUIReport fuiReport;
        private List<GButton> qusetionButtons;
        public long AccountId;

        public void Awake()
        {
            CreateView();

            // The question buttons are cached once here, so Init can untick them and Dispose can
            // release them.
            qusetionButtons = new List<GButton>();
            for (int i = 0; i < fuiReport.QuestionsList.numItems; i++)
            {
                qusetionButtons.Add((GButton)fuiReport.QuestionsList.GetChildAt(i));
            }
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiReport = FUIReport.CreateInstance();
            fuiReport.Name = "Report";
            fuiReport.MakeFullScreenAndCenter();
            Window = fuiReport.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiReport);
        }

        public void Init(long accountId)
        {
            fuiReport.ProblemDescription.text = "";
            for (int i = 0; i < qusetionButtons.Count; i++)
            {
                qusetionButtons[i].selected = false;
            }

            AccountId = accountId;
            ReportHelper.RequestPlayerInfoAsync(accountId).Coroutine();
        }

        public void SetUserInfo(M_Role_Base_Info info)
        {
            fuiReport.PlayerName.text = info.Name;
            fuiReport.PlayerID.text = "ID:" + info.Id;

            // Controller page 0 is used for any VIP level above zero, and page 1 for level zero.
            fuiReport.Btn_Icon.VIPState.selectedIndex = info.Vip > 0 ? 0 : 1;
            fuiReport.Btn_Icon.VIP.VipLv_Text.text = info.Vip.ToString();
            fuiReport.Btn_Icon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType) info.PlayerType, info.HeadFrame);
            // A Pic equal to the player's id string marks the player's own photo, which is fetched
            // through PhotoManagerComponent; any other value names a preset icon.
            if (info.Pic.Equals(info.Id.ToString()))
            {
                PhotoManagerComponent.Instance.GetPhoto(info.Id, fuiReport.Btn_Icon.playerIcon.playerIcon);
            }
            else
            {
                fuiReport.Btn_Icon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(info.Pic);
            }

            base.Show();
        }

        public override void OnOneButtonClick()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            List<int> type = new List<int>();
            // Report types are the child positions of the ticked questions, e.g. ticking the first
            // and third items sends [0, 2].
            for (int i = 0; i < fuiReport.QuestionsList.numItems; i++)
            {
                if (((GButton) fuiReport.QuestionsList.GetChildAt(i)).selected)
                {
                    type.Add(i);
                }
            }

            ReportHelper.RequestReportPlayerAsync(AccountId, type, fuiReport.ProblemDescription.text).Coroutine();
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuiReport.BaseWindow);
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            // The cached buttons are disposed before the base dispose, and the list is then
            // cleared and dropped.
            for (int i = 0; i < qusetionButtons.Count; i++)
            {
                qusetionButtons[i].Dispose();
            }

            qusetionButtons.Clear();
            qusetionButtons = null;
            base.Dispose();
        }
    }
}
