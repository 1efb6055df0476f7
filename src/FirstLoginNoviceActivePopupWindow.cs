/*
 * Novice guide link. It runs only when the per-player flag saved by FirstLoginGiftBag is true.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("FirstLoginNovice")]
    public class FirstLoginNoviceActivePopupWindow : ActivePopupWindowBase
    {
        //步骤-1 弹出新手引导
        public override ActivePopupWindowBase RequestWindow()
        {
            if (Game.Scene.GetComponent<PlayerPrefsComponent>().Load("FirstLiginNovice" + UserInfoComponent.Instance.UserInfo.NPlayerId, false))
            {
                // Any existing lobby mask is removed before a new one is added, so only one mask
                // is on the scene.
                if (Game.Scene.GetComponent<FUILobbyMaskComponent>() != null)
                {
                    Game.Scene.RemoveComponent<FUILobbyMaskComponent>();
                }
                Game.Scene.AddComponent<FUILobbyMaskComponent>();
                Game.Scene.GetComponent<FUILobbyComponent>().RefreshNoviceState();
                // Stops the chain, so closing later windows does not continue to the remaining
                // popups until ResetActivePopupWindow runs.
                BreakLink();
                return this;
            }
            return Next;
        }
    }
}
