/*
 * Handles a server push of a new mail; the push is ignored until the mail list has loaded, and
 * otherwise a copy of the mail goes to the front and a mail red-dot refresh is requested.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_Mail_AddHandler : AMHandler<G2C_Mail_Add>
    {
        private const int MaxMailCount = 50;
        
        protected override ETTask Run(Session session, G2C_Mail_Add message)
        {
            if (MailHelper.MailList==null) 
                return ETTask.CompletedTask;
            
            // At 50 mails the last entry is dropped first, so the insert keeps the count at 50.
            if (MailHelper.MailList.Count==MaxMailCount)
                MailHelper.MailList.RemoveAt(MailHelper.MailList.Count-1);
            
            MailHelper.MailList.Insert(0,MessageHelper.Clone(message.Mail));
            
            Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("Mail");
            
            return ETTask.CompletedTask;
        }
    }
}
