/*
 * Fills the mail reward list widget with one pooled item per reward and empties it again;
 * FUIMailComponent refreshes it for the selected mail and clears it on hide.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class MailAwardComponentAwakeSystem : AwakeSystem<MailAwardComponent,GList>
    {
        public override void Awake(MailAwardComponent self, GList gList)
        {
            self.Awake(gList);
        }
    }
    
    public class MailAwardComponent : Component
    {
        private List<FUIItem_MailAwardComponent> mailAwads;
        private GList gList;
        
        public void Awake(GList gList)
        {
            mailAwads=new List<FUIItem_MailAwardComponent>();
            this.gList = gList;
        }

        /// <summary>
        /// Clears first, so each call replaces the previous mail's rewards; an empty reward list
        /// leaves the widget empty.
        /// </summary>
        public void InitMailAward(IList<M_Reward> rewards)
        {
            Clear();
            for (int i = 0; i < rewards.Count; i++)
            {
                // Each item wraps an object taken from the widget's pool and is parented to this
                // component's parent.
                FUIItem_MailAwardComponent mailItemComponent = FUIItem_MailAwardComponent.CreateObj( gList.AddItemFromPool(),this.Parent);
                mailItemComponent.SetData(rewards[i]);
                mailAwads.Add(mailItemComponent);
            }
        }
        
        public void Clear()
        {
            for (int i = 0; i < mailAwads.Count; i++)
            {
                mailAwads[i].Dispose();
            }
            gList.RemoveChildrenToPool();
            mailAwads.Clear();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            Clear();
        }
    }
}
