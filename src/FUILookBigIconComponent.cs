/*
 * Shows a player's portrait enlarged in a full-screen window with no open or close animation. The
 * awake system calls Awake, which builds the view, sets the tip text and makes the full-screen
 * block close the window when clicked. Show must receive an M_Role_Info as its first argument,
 * since SetIcon reads it right away.
 */
using ETModel;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUILookBigIconComponentAwakeSystem : AwakeSystem<FUILookBigIconComponent>
    {
        public override void Awake(FUILookBigIconComponent self)
        {
            self.Awake();
        }
    }

    public class FUILookBigIconComponent : WindowComponent
    {
        private FUILookBigIcon main;

        private M_Role_Info playerInfo;

        public void Awake()
        {
            CreateView();


            main.tip.text = TipLanguageId.Tip_ClickClose;


            main.block.self.onClick.Add(OnClickCloseButton);
        }

        private void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            main = FUILookBigIcon.CreateInstance();
            main.Name = "LookBigIcon";
            main.MakeFullScreenAndCenter();
            Window = main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            component.Add(main, false);
        }

        public override void Show(object[] objs)
        {
            // The cast yields null for any other type, and SetIcon would then throw on
            // playerInfo.BaseInfo.
            playerInfo = objs[0] as M_Role_Info;
            SetIcon();
            base.Show();
        }

        private void SetIcon()
        {
            // When Pic equals the player's Id as text, the picture comes from
            // PhotoManagerComponent; otherwise PlayerHelper maps Pic to an icon URL. For example,
            // Id 1234 with Pic "1234" takes the first branch.
            if (playerInfo.BaseInfo.Pic.Equals(playerInfo.BaseInfo.Id.ToString()))
            {
                PhotoManagerComponent.Instance.GetPhoto(playerInfo.BaseInfo.Id, main.Icon.playerIcon);
            }
            else
            {
                main.Icon.playerIcon.url = PlayerHelper.GetIcon(playerInfo.BaseInfo.Pic);
            }

        }



        private void OnClickCloseButton()
        {
            base.Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
