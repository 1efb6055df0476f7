/*
 * Error popup with one confirm button at sort order 110. ShowView puts in the text and shows the
 * popup. Confirm plays the click sound, starts loading Login if the current scene is Init, then
 * hides.
 */
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIErrorCodeDialogComponentAwakeSystem : AwakeSystem<FUIErrorCodeDialogComponent>
    {
        public override void Awake(FUIErrorCodeDialogComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// 报错弹窗
    /// </summary>
    public class FUIErrorCodeDialogComponent : WindowComponent
    {
        #region 字段

        private FUIErrorCodeDialog fuiDialog;
        #endregion
        public void Awake()
        {
            CreateView();
            // 110 keeps this above the shared dialog at 40 and the floating menu at 20.
            SortingOrder = 110;
            fuiDialog.sure_button.onClick.Add(OnClickSureButton);
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="content"></param>
        public void ShowView(string content)
        {
            fuiDialog.content.text = content;
            Show();
        }

        /// <summary>
        /// 点击确认
        /// </summary>
        private void OnClickSureButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The scene switch is started but not awaited, so Hide runs straight away.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Init")
            {
                Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Login").Coroutine();
            }
            Hide();
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiDialog = FUIErrorCodeDialog.CreateInstance();
            fuiDialog.Name = "ErrorCodeDialog";
            fuiDialog.MakeFullScreenAndCenter();
            Window = fuiDialog.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiDialog);
        }
        public override void Dispose()
        {
            // The guard makes repeat Dispose calls do nothing.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
