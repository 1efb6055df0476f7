/*
 * Turns taps on the five auto-play buttons into AI settings. Awake hooks one shared handler to all
 * five buttons on the parent FUIDFDC_2Main. The handler reads the tapped button's data as a mode
 * tag and clears the BigWin, Win, Lose and Jp flags. It then configures and starts the AI for that
 * tag, reports the mode to FUIDFDC_2MainComponent and closes the AI view.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class DFDC_2AutoGameComponentAwakeSystem : AwakeSystem<DFDC_2AutoGameComponent>
	{
		public override void Awake(DFDC_2AutoGameComponent self)
		{
			self.Awake();
		}
	}

	public class DFDC_2AutoGameComponent:Component
	{
		private FUIDFDC_2Main main;

		public void Awake()
		{
			// The parent must be an FUIDFDC_2Main, since the buttons wired below live in its
			// bottom menu.
			main = this.GetParent<FUIDFDC_2Main>();
			main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickButton);
			main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickButton);
			main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickButton);
			main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickButton);
			main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickButton);
		}

		private void OnClickButton(EventContext context)
		{
			
			// Enter is tried first; if it fails, or the state machine is already running, no AI
			// setting changes and only the view is closed.
			if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || Game.Scene.GetComponent<FUIDFDC_2MainComponent>().FSMComponent.isRunState)
			{
				Game.Scene.GetComponent<FUIDFDC_2MainComponent>().CloseAIView();
				return;
			}
			AiComponent ai = Game.Scene.GetComponent<FUIDFDC_2MainComponent>().Ai_Component;
			// The button's data string is the tag, for example "20" becomes 20; a non-numeric
			// value makes Convert throw.
			int tag = Convert.ToInt32(((GObject)context.sender).data.ToString());
			ai.SetOpenState("BigWin",false);
			ai.SetOpenState("Win", false);
			ai.SetOpenState("Lose", false);
			ai.SetOpenState("Jp", false);
			// A tag below -1 matches neither branch, so no AI starts but the view is still closed.
			if (tag <= 0)
			{
				if (tag == -1)
				{
					ai.SetOpenState("SpecialGame", false);
					ai.SetOpenState("TurnCount", false);
					ai.StartAi();
					Game.Scene.GetComponent<FUIDFDC_2MainComponent>().SetAutoGameInfo(true, tag, false);
				}
				if (tag == 0)
				{
					ai.SetOpenState("SpecialGame", true);
					ai.SetOpenState("TurnCount", false);
					ai.StartAi();
					Game.Scene.GetComponent<FUIDFDC_2MainComponent>().SetAutoGameInfo(false, tag, true);
				}
			}
			else
			{
				ai.SetOpenState("SpecialGame", false);
				ai.SetOpenState("TurnCount", true);
				// A positive tag is the turn target, e.g. tag 20 sets TurnCount to 20.
				ai.SetTarget("TurnCount",tag);
				ai.StartAi();
				Game.Scene.GetComponent<FUIDFDC_2MainComponent>().SetAutoGameInfo(false, tag, false);
			}
			Game.Scene.GetComponent<FUIDFDC_2MainComponent>().CloseAIView();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
		}
	}
}
