/*
 * Runs a fish whose swim alternates between fast and slow phases, and which on death fires a
 * special bullet from where it stood. The awake system forwards to Awake, which attaches
 * BaseFishComponent_Hw and subscribes to the reset and run events. FishDie stores the seat and
 * message, then a coroutine disables rate changes for the local player, launches the bullet,
 * freezes and rotates the fish, and recycles it after about 1.1 s.
 */
using Spine;
using Spine.Unity;
using System.Collections;
using ETModel;
using UnityEngine;


namespace ETHotfix
{
	/// <summary>
	/// 电磁鱼 组件
	/// </summary>
	[ObjectSystem]
	public class DianCiFishComponentAwakeSystem : AwakeSystem<DianCiFishComponent>
	{
		public override void Awake(DianCiFishComponent self)
		{
			self.Awake();
		}
	}
	public class DianCiFishComponent : Component
	{
		private EPlayerPosition pos;
		public BaseFishComponent_Hw baseComponent;
		public Player player;
		public Fish fish;
        
		 M2C_FishDie info;

		public void Awake()
		{
			this.fish = this.GetParent<Fish>();
			this.baseComponent = this.fish.AddComponent<BaseFishComponent_Hw>();
			this.fish._ResetFish -= this.ResetFish;
			this.fish._ResetFish += this.ResetFish;
			this.fish._Run -= this.Run;
			this.fish._Run += this.Run;
		}

		public void Run()
        {
			// The speed phases start only when FishDelayTime is above -1.
			if (this.fish.FishInfo.FishSwim.FishDelayTime > -1)
			{
				fish.StartCoroutine(_Run());
			}
		}

        /// <summary>
        /// Fast for the first 15% of the path duration, slow for the next 70%, then fast again. For
        /// example, a 20 s path runs fast for 3 s, slow for 14 s, then fast for the rest.
        /// </summary>
        public IEnumerator _Run()
        {
			float time = this.fish.FishInfo.FishSwim.PathInfo.Duration;
			this.fish.Speed(2.2f);
			this.baseComponent.SetAnimatorClipFps(37.5f);
			yield return new WaitForSeconds(time * 0.15f);
			this.fish.Speed(0.5f);
			this.baseComponent.SetAnimatorClipFps(20);
			yield return new WaitForSeconds(time * 0.7f);
			this.fish.Speed(2.2f);
			this.baseComponent.SetAnimatorClipFps(37.5f);
		}

        public void ResetFish()
		{
			// Stopping coroutines here keeps an old _Run from changing the speed of a reused fish.
			fish.StopAllCoroutines();
		}

        public void FishDie(EPlayerPosition pos, M2C_FishDie info)
        {
			this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			fish.Stop();
			this.pos = pos;
			this.info = info;
			fish.StartCoroutine(FishDie());
		}

        #region 技能
		// 技能表现
		private IEnumerator FishDie()
		{
			if (!player.InfoInGameUser.IsOtherPlayer)
			{
				player.CannonShow.GetComponent<UserCanonComponent>().DisableChangeRate();
			}
			CreateBroachBulletFly();
			yield return new WaitForSeconds(0.1f);
			this.baseComponent.PauseAnimator();
			baseComponent.HideShadow();
			baseComponent.Rotate();
			yield return new WaitForSeconds(1f);
			fish.RecycleFish();
		}

		private void CreateBroachBulletFly()
		{
			Game.Scene.GetComponent<SpecialBulletComponent>().GetDianCiBullet().Play(this.pos, this.fish.Transform.position,this.info);
		}
		#endregion
	}

}
