/*
 * An update-notice popup built on Window_Help, with an animated FUIWindowComponent. Each Show
 * reloads its text from the web config's UpdateContent. A link in that text whose data is
 * "jumpUrl" opens UpdateContentUrl, and the ShowView_Info event displays the popup.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIUpdateNoticeComponentAwakeSystem : AwakeSystem<FUIUpdateNoticeComponent>
    {
        public override void Awake(FUIUpdateNoticeComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIUpdateNoticeComponent : Window_Help
    {
        private FUIUpdateNotice fuiInfo;

        public void Awake()
        {
            CreateView();
            fuiInfo.gameContentText.gameContentText.onClickLink.Add(OnClickJumpUrl);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiInfo = FUIUpdateNotice.CreateInstance();

            fuiInfo.Name = "UpdateNotice";
            fuiInfo.MakeFullScreenAndCenter();
            Window = fuiInfo.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiInfo, false);
        }


        public override void Show()
        {
            fuiInfo.gameContentText.gameContentText.text = WebConfigComponent.Instance.WebConfig.UpdateContent;
            base.Show();
        }

        /// <summary>
        /// Link data other than "jumpUrl" is ignored.
        /// </summary>
        private void OnClickJumpUrl(EventContext context)
        {
            if (context.data.ToString() == "jumpUrl")
            {
                ETModel.ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.UpdateContentUrl);
            }
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuiInfo.BaseWindow);
        }
    }

    [Event("ShowView_Info")]
    public class ShowView_InfoEvent : AEvent
    {
        public override void Run()
        {
            // Expects the component to be on Game.Scene already, since there is no null check.
            Game.Scene.GetComponent<FUIUpdateNoticeComponent>().Show();
        }
    }
}
