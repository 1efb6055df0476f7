/*
 * Runs the speed-up skill for a player's cannon. OpenSpeedUpSkill switches the cannon's speed-up
 * state and starts a 20-second countdown. When the countdown ends it turns speed off through
 * FishHelper, starts the skill cooldown and calls the cannon switch again. UseSpeedUpSkillForOther
 * applies another player's state from InfoInGameUser without any countdown.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishSpeedUpComponentAwakeSystem : AwakeSystem<FishSpeedUpComponent>
	{
		public override void Awake(FishSpeedUpComponent self)
		{
			self.Awake();
		}
	}

	public class FishSpeedUpComponent : Component
	{
		private WaitForSeconds SpeedUp_Time;
		private CoroutineManager coroutineManager;
		private CannonShow cannonShow;

		public void Awake()
		{
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			// A single cached 20-second wait, reused by every countdown.
			SpeedUp_Time = new WaitForSeconds(20f);
			cannonShow = this.GetParent<Player>().CannonShow;
		}

		public void OpenSpeedUpSkill()
		{
			cannonShow.GetComponent<UserCanonComponent>().SwitchCannonSpeedUpSkill();
			// Each call starts another countdown, and these are only stopped together in Dispose.
			coroutineManager.StartCoroutine(StartCountDown());
		}

		public void UseSpeedUpSkillForOther()
		{
			InfoInGameUser info = this.GetParent<Player>().InfoInGameUser;
			cannonShow.GetComponent<UserSkillComponent>().UseSpeedUp(info.IsOpenSpeedUp);
			cannonShow.GetComponent<UserCanonComponent>().SwitchCannonSpeedUpSkill();
		}

		public IEnumerator StartCountDown()
		{
			yield return SpeedUp_Time;
			FishHelper.Speed(false);
			cannonShow.GetComponent<UserSkillComponent>().SpeedUpCD();
			cannonShow.GetComponent<UserCanonComponent>().SwitchCannonSpeedUpSkill();
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();
			coroutineManager.StopAllCoroutines();
		}
	}
}
