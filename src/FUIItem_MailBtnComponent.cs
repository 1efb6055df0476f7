/*
 * Drives one mail row in the mail list: its state controller, a shortened title and a send-time
 * label. GetFromPool takes a pooled row view, sets its parent and returns the component bound to
 * it. Awake then caches the view. SetData records whether the mail carries rewards before choosing
 * a controller page, because MarkRead and AlreadyReceived read that flag too. The time label
 * compares server time with the send time, both shown in local time, so HeartBeatComponent must
 * already be in the scene.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_MailBtnComponentAwakeSystem : AwakeSystem<FUIItem_MailBtnComponent>
    {
        public override void Awake(FUIItem_MailBtnComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIItem_MailBtnComponent : ItemPoolComponent<FUIItem_MailBtnComponent>
    {
        /// <summary>
        /// Values are the controller page indices, so their order must match the pages of
        /// mailInfoControl.
        /// </summary>
        public enum EMailInfoControl
        {
            Normal = 0,
            MarkRead,
            AwardNormal,
            AwardAlreadyReceived,
            AwardMarkRead,
        }

        private FUIItem_MailBtn fuiItem_MailBtn;

        /// <summary>
        /// Set by SetData; decides whether MarkRead shows the plain or the award variant.
        /// </summary>
        private bool isHaveAward;
        public void Awake()
        {
            fuiItem_MailBtn = this.GetParent<FUIItem_MailBtn>();
        }
        public static FUIItem_MailBtnComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_MailBtn child = FUIItem_MailBtn.GetFromPool(gObject);
        
            child.Parent = parent;
            return ItemPoolComponent<FUIItem_MailBtnComponent>.GetFromPool(child);
        }

        public void SetData(M_Mail mailInfo)
        {
            // Must run before MarkRead below, which reads isHaveAward.
            isHaveAward = mailInfo.Rewards.count > 0;
            if(mailInfo.State == (int)MailState.Read)
            {
                MarkRead();
            }else if(mailInfo.State == (int)MailState.Receiving)
            {
                AlreadyReceived();
            }
            else
            {
                // Any state other than Read or Receiving falls here, for example a new mail with 2
                // rewards gets page AwardNormal (2).
                fuiItem_MailBtn.mailInfoControl.SetSelectedIndex(isHaveAward?(int)EMailInfoControl.AwardNormal: (int)EMailInfoControl.Normal);
            }
            fuiItem_MailBtn.self.title = FormatTitle(mailInfo.Title);
            fuiItem_MailBtn.timeText.text = GetSenderTimeDiff(mailInfo.CreateTime);
        }
        
        /// <summary>
        /// 格式化标题长度 一个中文当做2个英文
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        private string FormatTitle(string title)
        {
            // Ends true as soon as one character falls in the range IsChinese tests; an empty
            // title skips the loop and is returned unchanged.
            bool isChineseIndex=false;
            //判断是否纯英文
            for(int i=0;i<title.Length;i++)
            {
                isChineseIndex= IsChinese(title[i]);
                if (isChineseIndex)
                {
                    break;
                }
            }

            if (isChineseIndex)//判断是否有中文
            {
                // A title containing such a character is cut at more than 7 characters, for
                // example a 10-character title becomes its first 6 characters plus "..", 8 in all.
                if (title.Length>7)
                {
                    return title.Substring(0, 6) + "..";
                }
                else
                {
                    return title;
                }
            }
            else//纯英文情况
            {
                // A title with none of them is cut at more than 15 characters, for example 20
                // characters become the first 13 plus "..", 15 in all.
                if (title.Length > 15)
                {
                    return title.Substring(0, 13) + "..";
                }
                else
                {
                    return title;
                }
            }
        }


        /// <summary>
        /// 是否是汉字
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        static bool IsChinese(char c)
        {
            return c >= (char)0x4e00 && c <= (char)0x9fbb;
        }
        
        /// <summary>
        /// sendTime is read as UTC ticks. A mail sent on the same local calendar day as the
        /// server's current time shows "HH:mm", for example "09:05"; any other day shows "MM-dd",
        /// for example "03-14", with no year.
        /// </summary>
        public string GetSenderTimeDiff(long sendTime)
        {
            var nowDate = new System.DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), System.DateTimeKind.Utc).ToLocalTime();
            // Dropping the time of day lets the two dates compare by calendar day only.
            var nowDateYMD = new System.DateTime(nowDate.Year, nowDate.Month, nowDate.Day);
            var sendDateTemp = new System.DateTime(sendTime, System.DateTimeKind.Utc).ToLocalTime();
            var sendDateYMD = new System.DateTime(sendDateTemp.Year, sendDateTemp.Month, sendDateTemp.Day);
            var sendTimeStr = new System.DateTime(sendTime, System.DateTimeKind.Utc).ToLocalTime();
          
            if (nowDateYMD == sendDateYMD)
            {
                return sendTimeStr.Hour.ToString("00")+":"+sendTimeStr.Minute.ToString("00");
            }
            else
            {
                return sendTimeStr.Month.ToString("00")+"-" + sendTimeStr.Day.ToString("00");
            }
        }
        //标记为已读
        public void MarkRead()
        {
            fuiItem_MailBtn.mailInfoControl.SetSelectedIndex(isHaveAward ? (int)EMailInfoControl.AwardMarkRead : (int)EMailInfoControl.MarkRead);
        }
        
        //标记为已领取
        public void AlreadyReceived()
        {
            
            fuiItem_MailBtn.mailInfoControl.SetSelectedIndex((int)EMailInfoControl.AwardAlreadyReceived);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            fuiItem_MailBtn.Dispose();
            fuiItem_MailBtn = null;
        }
    }
}
