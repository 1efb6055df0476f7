/*
 * Shared confirm and cancel popup. Awake builds the FairyGUI view once, sets sort order 40, stores
 * itself in the static Instance and wires the three buttons. Each button plays the click sound,
 * calls the callback stored by the latest Show, then hides. Show takes a DialogInfo, fills in the
 * text and the button layout, and swaps in its callbacks, so a later Show replaces an earlier
 * one's callbacks. The helper methods build a DialogInfo with a layout index and either queue it
 * through ShowInQueue or show it at once.
 */
using System;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDialogComponentAwakeSystem : AwakeSystem<FUIDialogComponent>
    {
        public override void Awake(FUIDialogComponent self)
        {
            self.Awake();
        }
    }

    public partial class FUIDialogComponent
    {
        /// <summary>
        /// Carries one request's settings from the helpers into Show. A null or empty button text
        /// falls back to the localized Sure and Cancel strings.
        /// </summary>
        public class DialogInfo
        {
            /// <summary>
            /// 文本选择（根据button栏位数决定，默认类型为1）
            /// </summary>
            public int SelectedIndex;

            /// <summary>
            /// 文本内容
            /// </summary>
            public string Content;

            /// <summary>
            /// 确认按钮文本
            /// </summary>
            public string SureButtonText;

            /// <summary>
            /// 取消按钮文本
            /// </summary>
            public string CancelButtonText;

            /// <summary>
            /// 确认回调，如果为null，默认关闭弹窗
            /// </summary>
            public Action Sure;

            /// <summary>
            /// 取消回调，如果为null，默认关闭弹窗
            /// </summary>
            public Action Cancel;

            /// <summary>
            /// 关闭回调
            /// </summary>
            public Action Close;
        }
    }

    /// <summary>
    /// 公共弹窗
    /// </summary>
    public partial class FUIDialogComponent : WindowComponent
    {
        #region 字段
        private FUIDialog fuiDialog;
        /// <summary>
        /// These hold the callbacks of the dialog now shown and are overwritten on every Show. A
        /// null callback means the click only hides.
        /// </summary>
        private Action sure;
        private Action cancel;
        private Action close;
        #endregion

        #region 公共属性
        /// <summary>
        /// Set in Awake and null until then, so callers such as the floating menu need this
        /// component created first.
        /// </summary>
        public static FUIDialogComponent Instance { get; private set; }
        #endregion

        #region 事件函数
        public void Awake()
        {
            CreateView();
            // The error-code dialog uses 110, so it draws above this one.
            SortingOrder = 40;

            Instance = this;
            // Each handler runs in this order: sound, stored callback, Hide. The quickPlayButton
            // handler below acts as the sure button.
            fuiDialog.cancelButton.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                cancel?.Invoke();
                Hide();
            });

            fuiDialog.quickPlayButton.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                sure?.Invoke();
                Hide();
            });

            fuiDialog.closeButton.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                close?.Invoke();
                Hide();
            });
        }
        #endregion

        #region 公共方法
        public override void Show(object[] objs)
        {
            // objs[0] must be a DialogInfo. Anything else makes the as-cast null, and the next
            // line throws.
            DialogInfo dialogInfo = objs[0] as DialogInfo;

            // Picks the button layout. The helpers use 0 when they pass cancel and sure, 1 when
            // they pass only sure, and 2 when they add close.
            fuiDialog.TipContentControl.selectedIndex = dialogInfo.SelectedIndex;
            fuiDialog.content.text = dialogInfo.Content;
            fuiDialog.quickPlayButton.text = string.IsNullOrEmpty(dialogInfo.SureButtonText)
                ? DialogLanguageId.Sure
                : dialogInfo.SureButtonText;
            fuiDialog.cancelButton.text = string.IsNullOrEmpty(dialogInfo.CancelButtonText)
                ? DialogLanguageId.Cancel
                : dialogInfo.CancelButtonText;

            sure = dialogInfo.Sure;
            cancel = dialogInfo.Cancel;
            close = dialogInfo.Close;
            // Calls the base parameterless Show, not this override, so there is no recursion.
            base.Show();
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Builds the view once, names it Dialog, makes it fill the screen, wraps it in a window
        /// component with open animation and hands it to FUIComponent.
        /// </summary>
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiDialog = FUIDialog.CreateInstance();
            fuiDialog.Name = "Dialog";
            fuiDialog.MakeFullScreenAndCenter();
            Window = fuiDialog.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiDialog);
        }

        /// <summary>
        /// 显示确认框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="sure"></param>
        /// <param name="isQueue"></param>
        public void ShowQueueCancelSure(string content, Action sure = null, bool isQueue = true)
        {
            // With isQueue true the request goes through ShowInQueue. With false it is shown at
            // once and overwrites the content and callbacks the dialog holds.
            if (isQueue)
                ShowInQueue(new DialogInfo() {SelectedIndex = 0, Content = content, Sure = sure});
            else
                Show(new DialogInfo() {SelectedIndex = 0, Content = content, Sure = sure});
        }

        /// <summary>
        /// 显示确认框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="cancel"></param>
        /// <param name="sure"></param>
        /// <param name="isQueue"></param>
        public void ShowQueueCancelSure(string content, Action cancel, Action sure, bool isQueue = true)
        {
            // Same as the overload above, but the cancel callback is stored too.
            if (isQueue)
                ShowInQueue(new DialogInfo() {SelectedIndex = 0, Content = content, Sure = sure, Cancel = cancel});
            else
                Show(new DialogInfo() {SelectedIndex = 0, Content = content, Sure = sure, Cancel = cancel});
        }

        /// <summary>
        /// 显示确认取消弹窗，加关闭按钮
        /// </summary>
        /// <param name="content"></param>
        /// <param name="cancel"></param>
        /// <param name="sure"></param>
        /// <param name="close"></param>
        /// <param name="cancelText"></param>
        /// <param name="isQueue"></param>
        public void ShowQueueCancelSureClose(string content, Action cancel, Action sure, Action close,
            string cancelText, bool isQueue = true)
        {
            // The only helper that sets Close and a custom cancel label. The sure label still
            // falls back to the default.
            if (isQueue)
                ShowInQueue(new DialogInfo()
                {
                    SelectedIndex = 2, Content = content, Sure = sure, Cancel = cancel, Close = close,
                    CancelButtonText = cancelText
                });
            else
                Show(new DialogInfo()
                {
                    SelectedIndex = 2, Content = content, Sure = sure, Cancel = cancel, Close = close,
                    CancelButtonText = cancelText
                });
        }

        /// <summary>
        /// 展示确认框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="sure"></param>
        /// <param name="isQueue"></param>
        public void ShowQueueOnlySure(string content, Action sure = null, bool isQueue = true)
        {
            // Layout 1, with only a sure callback. Cancel and close stay null, so those buttons
            // would just hide.
            if (isQueue)
                ShowInQueue(new DialogInfo() {SelectedIndex = 1, Content = content, Sure = sure});
            else
                Show(new DialogInfo() {SelectedIndex = 1, Content = content, Sure = sure});
        }

        /// <summary>
        /// 显示确认取消框
        /// </summary>
        /// <param name="content"></param>
        /// <param name="cancel"></param>
        /// <param name="sure"></param>
        public void ShowCancelSure(string content, Action cancel, Action sure)
        {
            // Always queued. This matches ShowQueueCancelSure with isQueue true.
            ShowInQueue(new DialogInfo() {SelectedIndex = 0, Content = content, Sure = sure, Cancel = cancel});
        }

        /// <summary>
        /// Always queued. This matches ShowQueueOnlySure with isQueue true.
        /// </summary>
        public void ShowOnlySure(string content, Action sure = null)
        {
            ShowInQueue(new DialogInfo() {SelectedIndex = 1, Content = content, Sure = sure});
        }
        #endregion

    }
}
