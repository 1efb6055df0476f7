/*
 * Full-screen overlay that plays one transition spine and, on a fixed schedule, switches the main
 * window between its normal and free-game views. ShowView records the direction, starts PlayAnim
 * and shows the overlay. PlayAnim changes the State controller after 0.4 s and sets the FSM state
 * 0.8 s later. After a further 0.3 s it asks the main component to switch music and hides itself.
 */
using ETModel;
using FairyGUI;
using Spine.Unity;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_TransitionComponentAwakeSystem : AwakeSystem<FUIGatot_TransitionComponent>
    {
        public override void Awake(FUIGatot_TransitionComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGatot_TransitionComponent : WindowComponent
    {
        private FUIGatot_Transition Main;
        private FUIGatotMainComponent MainComponent;
        private bool isEnterFreeGame;

        public void Awake()
        {
            CreateView();
        }

        private void CreateView()
        {
            FUIComponent component = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIGatot_Transition.CreateInstance();
            Main.Name = "Gatot_Transition";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsModel = false;
            IsAnim = false;
            component.Add(Main);
        }

        public void ShowView(bool isEnterFreeGame)
        {
            this.isEnterFreeGame = isEnterFreeGame;

            // The main component is looked up on first use and kept for later calls.
            if (MainComponent == null)
            {
                MainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();
            }

            // PlayAnim runs only up to its first wait here, so the music and Show still happen in
            // this call before any view switch.
            PlayAnim().Coroutine();

            MusicSoundComponent.Instance.PlayMusic("bg_gatot_transition");
            Show();
        }

        private async ETVoid PlayAnim()
        {
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "gool_transition", false);

            //   Watching Spine animation, the scene changes 0.4 seconds after the transition is played
            await SlotsHelper.WaitUntilCancel(400);
            // Controller page 1 is selected when entering free game and 0 when leaving it.
            MainComponent.Main.State.selectedIndex = isEnterFreeGame ? 1 : 0;
            await SlotsHelper.WaitUntilCancel(800);

            //   When in FreeGame, finish status needs to be approached after the 0.8 seconds of transition play
            if (isEnterFreeGame)
            {
                // Leaving free game goes to FreeGameFinish_State, not straight to the normal
                // state.
                MainComponent.FSMComponent.SetState(MainComponent.FSMComponent.FreeGame_State);
            }
            else
            {
                MainComponent.FSMComponent.SetState(MainComponent.FSMComponent.FreeGameFinish_State);
            }

            await SlotsHelper.WaitUntilCancel(300);

            //   Make switching music up with state
            MainComponent.DelayPlayMusic(isEnterFreeGame);

            Hide();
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
