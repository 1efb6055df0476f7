/*
 * A test panel that sends C2MH_Test_Modify requests to change account values, each pairing a
 * numeric Type with a value parsed from a text input. Awake builds an animated full-screen view
 * and binds five buttons. Inputs are read and parsed only when a button is clicked. SetBaseWindow
 * hands the view's BaseWindow to the base class.
 */
using ETModel;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIUserInfoTestComponentAwakeSystem : AwakeSystem<FUIUserInfoTestComponent>
    {
        public override void Awake(FUIUserInfoTestComponent self)
        {
            self.Awake();
        }
    }

    public class FUIUserInfoTestComponent : BaseWindow
    {
        private FUIUserInfoTest main;
        public void Awake()
        {
            CreateView();

            main.Btn_ChangeGold.onClick.Add(OnClickAddGold);

            main.Btn_ChangeVipExp.onClick.Add(OnClickAddVipExp);

            main.Btn_ChangLv.onClick.Add(OnClickChangeLv);

            main.Btn_ClearGuest.onClick.Add(OnClearGuestInfo);

            main.Btn_Define.onClick.Add(OnClickDefineButton);

        }


        private void OnClickAddGold()
        {
            // Type 1 carries the gold input. Convert.ToInt64 throws FormatException on non-numeric
            // text and OverflowException beyond long range, and nothing here catches either.
            SessionComponent.Instance.Session.Send(new C2MH_Test_Modify(){Type=1, Value = System.Convert.ToInt64(main.input_Gold.text)});
        }

        private void OnClickAddVipExp()
        {
            SessionComponent.Instance.Session.Send(new C2MH_Test_Modify() { Type = 2, Value = System.Convert.ToInt64(main.input_VipExp.text) });
        }

        private void OnClickChangeLv()
        {
            // The level typed in is not sent directly. It is looked up in the level config, and
            // that level's exp is sent with Type 4, so entering 5 sends the exp stored for level
            // 5.
            long exp = LvUpHelper.GetLvConfig(System.Convert.ToInt32(main.input_LvExp.text)).exp;
            SessionComponent.Instance.Session.Send(new C2MH_Test_Modify() { Type = 4, Value = exp });
        }


        private void OnClickDefineButton()
        {
            // Both the type and the value are free text, so any modify type can be sent with any
            // value.
            int type = System.Convert.ToInt32(main.input_DefineType.text);
            long value = System.Convert.ToInt64(main.input_Define.text);
            SessionComponent.Instance.Session.Send(new C2MH_Test_Modify() { Type = type, Value = value });
        }

        private void OnClearGuestInfo()
        {
            // Logs the SDK user out with its stored data cleared, then closes this panel.
            Game.Scene.GetComponent<LoginSdkComponent>().LogoutWithClear();
            Hide();
        }


        private void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            main = FUIUserInfoTest.CreateInstance();
            main.Name = "UserInfoTest";
            main.MakeFullScreenAndCenter();
            Window = main.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            component.Add(this.main, false);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(main.BaseWindow);
        }
    }
}
