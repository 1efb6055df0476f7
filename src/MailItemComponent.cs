/*
 * Keeps the mail list widget's items in step with MailHelper.MailList. It fills one pooled item
 * per mail in list order, changes the selected item's look on read or receive, and removes the
 * selected item on delete. The widget's selectedIndex also serves as the index into MailList for
 * FUIMailComponent.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class MailItemComponentAwakeSystem : AwakeSystem<MailItemComponent,GList>
    {
        public override void Awake(MailItemComponent self, GList gList)
        {
            self.Awake(gList);
        }
    }
    
    public class MailItemComponent : Component
    {
        private List<FUIItem_MailBtnComponent> mailItems;
        private GList gList;
        /// <summary>
        /// This is -1 when nothing is selected, as after building an empty list.
        /// </summary>
        public int SelectedIndex => gList.selectedIndex;
        
        public void Awake(GList gList)
        {
            this.gList = gList;
            this.gList.selectedIndex = 0;
            mailItems=new List<FUIItem_MailBtnComponent>();
        }

        public void InitMailItems(IList<M_Mail> mailList)
        {
            for (int i = 0; i < mailList.Count; i++)
            {
                FUIItem_MailBtnComponent mailItemComponent = FUIItem_MailBtnComponent.GetFromPool(gList.AddItemFromPool(),this.Parent);
                mailItemComponent.SetData(mailList[i]);
                mailItems.Add(mailItemComponent);
            }

            // Selects the first mail, or nothing when the list is empty.
            gList.selectedIndex = mailItems.Count > 0 ? 0 : -1;
        }

        public void MarkRead()
        {
            mailItems[gList.selectedIndex].MarkRead();
        }

        public void AlreadyReceived()
        {
            mailItems[gList.selectedIndex].AlreadyReceived();
        }

        public void DeleteSelectedMailItem()
        {
            int index = SelectedIndex;
            mailItems.RemoveAt(index);
            gList.RemoveChildToPoolAt(index);
            // Keeps the selection at the same position, or moves it back when the last item was
            // deleted: deleting index 2 of 3 selects 1, deleting index 0 of 3 keeps 0, and
            // deleting the only item gives -1.
            gList.selectedIndex = mailItems.Count == index ? index - 1 : index;
        }

        public void Clear()
        {
            for (int i = 0; i < mailItems.Count; i++)
            {
                mailItems[i].Dispose();
            }
            gList.RemoveChildrenToPool();
            mailItems.Clear();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
                return;

            base.Dispose();
            Clear();
            ItemPoolComponent<FUIItem_MailBtnComponent>.DisposePool();
        }
    }
}
