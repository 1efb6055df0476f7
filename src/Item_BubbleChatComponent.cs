/*
 * Wraps one chat bubble view in a pooled component. GetFromPool takes a view from the view pool,
 * parents it and returns its pooled component. InitData binds the bubble to an account, and
 * account 0 hides it. PlayMsg replaces any pending auto-hide: it cancels the old token, shows the
 * emoji-parsed text and starts a new wait of 5000 ms, after which the bubble hides. Dispose hides
 * the view and cancels the pending wait before returning to the base pool logic.
 */
using System.Threading;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_BubbleChatComponentAwakeSyste : AwakeSystem<FUIItem_BubbleChatComponent>
    {
        public override void Awake(FUIItem_BubbleChatComponent self)
        {
            self.Awake();
        }
    }
    public class FUIItem_BubbleChatComponent : ItemPoolComponent<FUIItem_BubbleChatComponent>
    {
        private FUIItem_BubbleChat item_Chat;

        public long AccountId { get; set; }
            
        private CancellationTokenSource cancellationTokenSource;

        public void Awake()
        {
            item_Chat = GetParent<FUIItem_BubbleChat>();
        }

        /// <summary>
        /// Hides the base GetFromPool so that callers can set the view's Parent before it is
        /// wrapped.
        /// </summary>
        public static new FUIItem_BubbleChatComponent GetFromPool(GObject gObject,Component parent) 
        {
            var fui = FUIItem_BubbleChat.GetFromPool(gObject);
            fui.Parent = parent;
            return ItemPoolComponent<FUIItem_BubbleChatComponent>.GetFromPool(fui);
        }
        
        public void InitData(long accountid)
        {
            AccountId = accountid;

            // A nonzero account does not show the bubble; only PlayMsg makes it visible.
            if (AccountId == 0)
            {
                SetVisiable(false);
            }
        }
        public void PlayMsg(string msg)
        {
            // Cancels the pending wait from an earlier message before a new token is created for
            // this one.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            item_Chat.content.text = EmojiParser.inst.Parse(msg);
            AutoHide(cancellationTokenSource.Token).Coroutine();
        }

        async ETVoid AutoHide(CancellationToken cancellationToken)
        {
            SetVisiable(true);
            // 5000 ms display time.
            await TimerComponent.Instance.WaitAsync(5000, cancellationToken);
            SetVisiable(false);
        }

        public void SetVisiable(bool isShow)
        {
            item_Chat.Visible = isShow;
        }
        

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            SetVisiable(false);
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
        }
    }
    
}
