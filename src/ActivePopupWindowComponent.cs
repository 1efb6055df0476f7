/*
 * Builds and runs an ordered chain of startup popups. Awake creates one instance of each type
 * marked with ActivePopupWindowAttribute, keyed by the attribute's Type string, and then links
 * them in popupLink order. Execute walks the chain until a link shows a popup, then stops and
 * keeps the following link as current. Hide resumes Execute when the window passed to Show is
 * closed, unless BreakLink has been called.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ActivePopupWindowComponentAwakeSystem : AwakeSystem<ActivePopupWindowComponent>
    {
        public override void Awake(ActivePopupWindowComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 主进程 非游戏进程 激活的窗口
    /// </summary>
    public class ActivePopupWindowComponent : Component
    {
        /// <summary>
        /// The keys are attribute names, so each name in popupLink needs a registered instance;
        /// otherwise ResetActivePopupWindow throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, ActivePopupWindowBase> ActivePopupWindowBaseDic = new Dictionary<string, ActivePopupWindowBase>();
        //第一个需要执行的activePopupWindow
        public ActivePopupWindowBase CurrentActivePopupWindow { get; set; }
        private WindowComponent window;
        private bool isBreakLink;
        private string[] popupLink;
        public float DelayShowTime;//不是游戏场景延时弹出


        public void Awake()
        {
            ActivePopupWindowBaseDic.Clear();
            DelayShowTime = 0;

            // Scans every type known to the event system. Dictionary.Add throws if two classes
            // declare the same attribute name.
            foreach (Type type in Game.EventSystem.GetTypes())
            {
                object[] attrs = type.GetCustomAttributes(typeof(ActivePopupWindowAttribute), false);

                if (attrs.Length == 0)
                {
                    continue;
                }

                ActivePopupWindowAttribute actionAttribute = attrs[0] as ActivePopupWindowAttribute;

                // Each marked type is created through its parameterless constructor.
                ActivePopupWindowBase activePopupWindow = Activator.CreateInstance(type) as ActivePopupWindowBase;

                ActivePopupWindowBaseDic.Add(actionAttribute.Type, activePopupWindow);
            }
            InitPopupLink();
            ResetActivePopupWindow();
        }

        void InitPopupLink()
        {
            // The array order is the popup order. Index 0 becomes the first link to run.
            popupLink = new string[] { "FirstLoginGiftBag", "FirstLoginNovice", "UpdateNotice", "MonthlyCardMiniMumFund", "MonthlyCardDailyGold", "SevenSignIn",
                                       "MonthlyCard","GiftBag","DiscountGiftBag", "QuestionSet", "BindAward" ,"ReliefGold" };
        }

        public void ResetActivePopupWindow()
        {
            // Clearing the flag lets a chain that was stopped by BreakLink run again after a
            // reset.
            isBreakLink = false;
            CurrentActivePopupWindow = ActivePopupWindowBaseDic[popupLink[0]];
            for (int i = 1; i < popupLink.Length; i++)
            {
                //依次串联链表
                ActivePopupWindowBaseDic[popupLink[i - 1]].Next = ActivePopupWindowBaseDic[popupLink[i]];
            }
            // The last link's Next is set to null, so Execute stops after it.
            ActivePopupWindowBaseDic[popupLink[popupLink.Length - 1]].Next = null;
        }


        //执行链表中窗体，首次执行完当前，依次执行之后的窗体,返回下一个窗体直到null
        public void Execute()
        {
            if (CurrentActivePopupWindow == null)
            {
                return;
            }
            // A link returns itself when it showed a popup. Otherwise it returns its Next, which
            // is null at the end of the chain.
            ActivePopupWindowBase activePopupWindow = CurrentActivePopupWindow.RequestWindow();
            //这一步有窗体被弹出
            if (activePopupWindow == CurrentActivePopupWindow)
            {
                //记录下一个窗体
                CurrentActivePopupWindow = CurrentActivePopupWindow.Next;
                // Stops here and waits for Hide to call Execute again once the shown window
                // closes.
                return;
            }
            //这一步没有窗体被弹出，用当前返回值重置窗体
            CurrentActivePopupWindow = activePopupWindow; 
            //继续执行后面窗体
            if (activePopupWindow != null)
            {
                // Recurses through links that showed nothing. For example, if the first two links
                // skip and the third shows a popup, three RequestWindow calls run, and current
                // ends on the fourth link.
                Execute();
            }

        }


        /// <summary>
        //内部窗体停止链接继续弹内部窗体的函数
        /// </summary>
        public void BreakLink()
        {
            isBreakLink = true;
        }


        public void Show(WindowComponent window)
        {
            // Records which window Hide must match before the chain advances.
            this.window = window;
        }

        ///继续下一个窗体
        public void Hide(WindowComponent window)
        {
            if (isBreakLink)
            {
                return;
            }
            // Hide calls for any other window are ignored, so only closing the recorded popup
            // continues the chain.
            if (this.window == window)
            {
                Execute();
            }
        }
    }
}
