using ETModel;

namespace ETHotfix
{
    // 邮件
    [RedDot(RedDotType.Mail)]
    public class MailRedDot: RedDotBase
    {
        public override void RequestRedDot()
        {
            
            // Mail is fetched only while the cached list is null; afterwards the badge is
            // recomputed from the cache.
            if (MailHelper.MailList != null)
            {
                Refresh();
                return;
            }
            
            RequestRedDotAsync().Coroutine();
        }

        private void Refresh()
        {
            var isHave = false;
            // A mail with rewards counts until its state is Received; a mail without rewards
            // counts only while it is NoRead. The first counting mail ends the loop.
            for (int i = 0; i < MailHelper.MailList.Count; i++)
            {
                if (MailHelper.MailList[i].Rewards.count > 0)
                {
                    if (MailHelper.MailList[i].State == (int) EMailState.AlreadyReceived) continue;
                }
                else
                {
                    if (MailHelper.MailList[i].State != (int) EMailState.Normal) continue;
                }
                isHave = true;
                break;
            }

            var windoe = Game.Scene.GetComponent<FUILobbyComponent>();
            windoe?.RefreshMailRedDot(isHave);
        }

        private async ETVoid RequestRedDotAsync()
        {
            if (UserInfoComponent.Instance.LoginQuery.MailList)
            {
                var response = (G2C_Mail_List) await SessionComponent.Instance.Session.Call(new C2G_Mail_List());
                if (response.Error != ErrorCode.ERR_Success)
                {
                    Log.Error($"请求C2G_Mail_List失败：{response.Error}");
                    // On failure the list stays null, so the next request will fetch it again.
                    return;
                }

                MailHelper.MailList = response.Mails;
            }
            else
            {
                MailHelper.MailList = new System.Collections.Generic.List<M_Mail>();
            }

            Refresh();
        }
    }
}
