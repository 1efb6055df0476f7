/*
 * Wraps one pooled mail-reward item view in a component that shows a reward's goods type and
 * amount. CreateObj takes the item view from the pool and sets its parent. It reuses the view's
 * existing component if there is one, so a recycled item never gets a second one. Awake caches the
 * owning view for SetData and Dispose.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_MailAwardComponentAwakeSystem : AwakeSystem<FUIItem_MailAwardComponent>
    {
        public override void Awake(FUIItem_MailAwardComponent self)
        {
            // Called when the component is added, so the view reference is set before any SetData
            // call.
            self.Awake();
        }
    }
    
    public class FUIItem_MailAwardComponent : Component
    {
        //获取控制器状态枚举
        private enum EGetStateControl
        {
            NoGet = 0,
            HaveGet,
        }
        
        private FUIItem_MailAward fuiItem_MailAward;
        public void Awake()
        {
            fuiItem_MailAward = this.GetParent<FUIItem_MailAward>();
        }
        /// <summary>
        /// Returns the component on the pooled view for gObject, adding one only when the pooled
        /// view does not already carry it.
        /// </summary>
        public static FUIItem_MailAwardComponent CreateObj(FairyGUI.GObject gObject, Component parent)
        {
            FUIItem_MailAward fuiItem_MailAward = FUIItem_MailAward.GetFromPool(gObject);
            fuiItem_MailAward.Parent = parent;
            FUIItem_MailAwardComponent fuiItem_MailAwardComponent = fuiItem_MailAward.GetComponent<FUIItem_MailAwardComponent>();
            if (fuiItem_MailAwardComponent == null)
            {
                fuiItem_MailAwardComponent = fuiItem_MailAward.AddComponent<FUIItem_MailAwardComponent>();
            }
            return fuiItem_MailAwardComponent;
        }
        public void SetData(M_Reward reward)
        {
            //设置奖励信息
            fuiItem_MailAward.goodsTypeControl.SetSelectedIndex((int)reward.Type);
            
            GoldHelper.SetGold(fuiItem_MailAward.countText, reward.DiffValue);
        }

        /// <summary>
        /// Disposes the owning item view as well, so a disposed component leaves no live view
        /// behind.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            fuiItem_MailAward.Dispose();
            fuiItem_MailAward = null;
        }
    }
}
