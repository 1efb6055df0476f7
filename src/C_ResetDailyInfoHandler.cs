/*
 * Handles the server's daily reset push: it overwrites the cached relief count and sign-in days,
 * clears today's sign-in flag and sets the player-state switch count back to one.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C_ResetDailyInfoHandler: AMHandler<C_ResetDailyInfo>
    {
        protected override ETTask Run(ETModel.Session session, C_ResetDailyInfo message)
        {
            UserInfoComponent.Instance.UserInfo.JjjRemainedNum = message.RemainedJJJNum;
            UserInfoComponent.Instance.UserInfo.IsSignIn = false;
            UserInfoComponent.Instance.UserInfo.SignInDays =  message.SignInDays;
            UserInfoComponent.Instance.UserInfo.CanSwitchPlayerStateNum =  1;
            return ETTask.CompletedTask;
        }
    }
}
