/*
 * Plays a full-screen spine transition between the normal game and the free game. ShowView plays a
 * sound, stores which direction it is going, fetches the main component on first use, shows the
 * window and starts one of two timed coroutines. Going into the free game switches the main view's
 * State controller to 1 partway through and then opens the free-game-add popup. Going back to
 * normal switches it to 0, then moves the state machine to FreeGameFinish_State and restarts the
 * main-game music. Both coroutines end by hiding the window.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
    /// 普通游戏与免费游戏之间的过场切换
    /// </summary>
	public class FUIMahjong_TransitionComponent : WindowComponent
	{ 

        FUIMahjong_Transition Main;
		bool isEnterFreeGame;
		FUIMahjong_MainComponent MainComponent;
		SlotsMahjongMainFSMComponent FSMComponent;	
		public void Awake()
		{
			CreateView();

		}

		/// <summary>
		/// Sets the window's sorting order, animation and IsModel flags before the view is
		/// registered with FUIComponent.
		/// </summary>
		void CreateView()
		{
			var fuiCom = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIMahjong_Transition.CreateInstance();
			Main.Name = "Mahjong_Transition";
			Main.MakeFullScreenAndCenter();
			Window = Main.AddComponent<FUIWindowComponent>();
			SortingOrder = 6;
			IsAnim = false;
			IsModel = false;
			fuiCom.Add(Main);
		}

        public void ShowView(bool isEnterFreeGame,int scatterCount)
        {
			MusicSoundComponent.Instance.PlaySound("sound_mahjong_transition");
			this.isEnterFreeGame = isEnterFreeGame;
			// Both coroutines read MainComponent.Main, so it has to be set before either of them
			// starts.
			if (MainComponent == null)
			{
				MainComponent = Game.Scene.GetComponent<FUIMahjong_MainComponent>();
			}
            base.Show();
			if (isEnterFreeGame)
            {   
                PlayEnterFree(scatterCount).Coroutine();  
            }
            else
            {   
                PlayEnterNormal().Coroutine();
            }
        }

        /// <summary>
        /// Timeline: 500 ms, then free layout (index 1), then 500 ms, then popup, then 1300 ms,
        /// then hide. That is about 2.3 s in total. The isEnterFreeGame check reads the field, so a
        /// ShowView call made during the waits can change it.
        /// </summary>
        async ETVoid PlayEnterFree(int scatterCount)
        {
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_transition", false); 
            await SlotsHelper.WaitUntilCancel(500);
			MainComponent.Main.State.selectedIndex = 1; 
            await SlotsHelper.WaitUntilCancel(500); 
			if (isEnterFreeGame)
			{
				Game.Scene.GetComponent<FUIMahjong_FreeGameAddComponent>().ShowView(scatterCount);
			}
			await SlotsHelper.WaitUntilCancel(1300); 
            Hide();
        }

        /// <summary>
        /// Timeline: 400 ms, then normal layout (index 0), then 1600 ms, then state change, then
        /// 300 ms, then hide.
        /// </summary>
        async ETVoid PlayEnterNormal()
        {
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_transition", false); 
            await SlotsHelper.WaitUntilCancel(400);
			MainComponent.Main.State.selectedIndex = 0; 

            await SlotsHelper.WaitUntilCancel(1600);

            SendEvent();
            await SlotsHelper.WaitUntilCancel(300);
             
            Hide();
        }

		/// <summary>
		/// The state machine is fetched once and cached. FreeGameFinish_State clears the free-game
		/// counters and passes on to Finish_State.
		/// </summary>
		private void SendEvent()
		{
			if (FSMComponent == null)
			{
				FSMComponent = Game.Scene.GetComponent<FUIMahjong_MainComponent>().FSMComponent;
			}
			FSMComponent.SetState(FSMComponent.FreeGameFinish_State);
			MusicSoundComponent.Instance.PlayMusic("bg_mahjong_main_game");
		}


		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose(); 
		}
	}
}
