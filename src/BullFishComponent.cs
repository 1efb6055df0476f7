/*
 * Runs a Spine-animated bull boss fish from swimming through a long scripted death. Awake caches
 * the child skeletons, renderers and anchor objects, attaches helper components and subscribes to
 * the fish's reset, spine-run and run events. On FishDie, a chain of coroutines plays the
 * sequence: PlayChain, then PlayBullSpine, then either PlayAwakeSpine and PlayBullMove when the
 * message carries wild fishes, or PlayBullFly when it does not. Each branch ends in RecycleFish.
 * The coroutines set CurrentIndex and CurrentDieFish before starting each capture animation, and
 * OnDieStateEvent reads them when Spine fires the animation's events.
 */
using Spine;
using Spine.Unity;
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public class BullFishComponent : Component
	{
        /// <summary>
        /// Seat of the killing player, set in FishDie; PlayBullMove and MoveOffset use it to look
        /// up target points in FishPrefabManagerComponent.
        /// </summary>
        public EPlayerPosition pos;
		private Fish fish;
		private SkeletonAnimation fish_spine;
		private SkeletonAnimation fish_chain;
		private SkeletonAnimation smoke_1;
		private SkeletonAnimation smoke_2;
		private SkeletonAnimation smoke_3;
		private Player player;
        private BaseSpineFishComponent SpineFishComponent;
		private Transform boom_pos;
		/// <summary>
		/// Written by PlayBullSpine and PlayAwakeSpine just before each capture animation starts,
		/// so OnDieStateEvent hands the matching batch of fishes to InGameBullComponent.
		/// </summary>
		private M_Dragon_Fish CurrentDieFish;
		private M2C_FishDie fishDie_Info;
		public int CurrentIndex;
		private FishPrefabManagerComponent fishPrefabManager;

		private GameObject zong;
		private GameObject forward;
		private GameObject back;
		private MeshRenderer fish_spine_MeshRender;
		private MeshRenderer fish_chain_MeshRender;
		private MeshRenderer smoke_1_MeshRender;
		private MeshRenderer smoke_2_MeshRender;
		private MeshRenderer smoke_3_MeshRender;
		/// <summary>
		/// Kept so MoveOffset can kill its own move tween after 0.1 s.
		/// </summary>
		private Tweener tweener;

		/// <summary>
		/// Every named child ("boom_coin", "fish_spine", "fish_chain", "smoke_1".."smoke_3", and
		/// "zong", "forward", "back" under the spine) must exist, because Transform.Find returns
		/// null and the chained GetComponent or gameObject access would then throw.
		/// </summary>
		public void Awake()
		{

			this.fish = this.GetParent<Fish>();
			this.boom_pos = this.fish.Transform.Find("boom_coin");
			this.fish_spine = this.GetParent<Fish>().Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
			this.fish_chain = this.GetParent<Fish>().Transform.Find("fish_chain").GetComponent<SkeletonAnimation>();
			this.smoke_1 = this.GetParent<Fish>().Transform.Find("smoke_1").GetComponent<SkeletonAnimation>();
			this.smoke_2 = this.GetParent<Fish>().Transform.Find("smoke_2").GetComponent<SkeletonAnimation>();
			this.smoke_3 = this.GetParent<Fish>().Transform.Find("smoke_3").GetComponent<SkeletonAnimation>();
			this.fish_spine_MeshRender = this.fish_spine.GetComponent<MeshRenderer>();
			this.fish_chain_MeshRender = this.fish_chain.GetComponent<MeshRenderer>();
			this.smoke_1_MeshRender = this.smoke_1.GetComponent<MeshRenderer>();
			this.smoke_2_MeshRender = this.smoke_2.GetComponent<MeshRenderer>();
			this.smoke_3_MeshRender = this.smoke_3.GetComponent<MeshRenderer>();
			this.fish.AddComponent<MultiLockFishComponent>();
			this.SpineFishComponent = this.fish.AddComponent<BaseSpineFishComponent>();
			this.fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			this.zong = this.fish_spine.transform.Find("zong").gameObject;
			this.forward = this.fish_spine.transform.Find("forward").gameObject;
			this.back = this.fish_spine.transform.Find("back").gameObject;
			// Removing before adding leaves exactly one registration of each handler even if Awake
			// runs again on the same fish.
			this.fish._ResetFish -= this.ResetFish;
			this.fish._ResetFish += this.ResetFish;
			this.fish._SpineRun -= this.SpineRun;
			this.fish._SpineRun += this.SpineRun;
			this.fish._Run -= this.Run;
			this.fish._Run += this.Run;
			fish_spine.Initialize(true);
			fish_chain.Initialize(true);
			smoke_1.Initialize(true);
			smoke_2.Initialize(true);
			smoke_3.Initialize(true);
			// Body draws at SpineFish_High + 3 while swimming; the chain (SpineFishDie + 2) and
			// smoke (SpineFishDie + 3) sit in the death layer, so smoke draws above the chain.
			this.fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 3;
			this.fish_chain_MeshRender.sortingOrder = FishSortOrder.SpineFishDie + 2;
			this.smoke_1_MeshRender.sortingOrder = this.smoke_2_MeshRender.sortingOrder = this.smoke_3_MeshRender.sortingOrder = FishSortOrder.SpineFishDie + 3;

		}

		private void ResetFish()
		{
			// Restores the small (0, 0, -5) body tilt and the swimming sort order, undoing the ±90
			// rotation and lowered order applied during the death sequence.
			this.fish_spine.transform.localEulerAngles = Vector3.back * 5;
			fish_spine.skeleton.SetColor(Color.white);
			this.SpineFishComponent.Reset();
			this.SpineFishComponent.InitSpine();
			this.fish_chain.gameObject.SetActive(false);
			this.fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 3;
		}

		private void SpineRun()
		{
			// Same remove-then-add pattern, so OnDieStateEvent fires once per Spine event however
			// often the fish is respawned.
			this.fish_spine.AnimationState.Event -= OnDieStateEvent;
			this.fish_spine.AnimationState.Event += OnDieStateEvent;
			// While swimming the "zong" anchor follows the "shenti" bone; PlayBullMove switches it
			// to "B_shenti".
			this.zong.GetComponent<BoneFollower>().SetBone("shenti");
			this.SpineFishComponent.Play("run", true, 0, 1);
			fish.EnableCollider(true);
			this.fish.StartRun();
	
		}

		private void Run()
		{
		
			// The swim-sound loop is started only when the fish's GameObject is active.
			if (fish.Transform.gameObject.activeSelf)
			{
	
				this.fish.StartCoroutine(this.StartRun());
			}
		}

		/// <summary>
		/// Never exits on its own; FishDie and OtherPlayLeave end it through StopAllCoroutines.
		/// </summary>
		public IEnumerator StartRun()
		{
			yield return null;
			while (true)
			{
				yield return new WaitForSeconds(5);
				// Random.Range with ints excludes the maximum, so it yields 1 to 4 and only 1 or 2
				// pass: about half of the 5-second ticks play the sound, and only while the fish
				// can be hit.
				if (Random.Range(1, 5) < 3)
				{
					if (this.fish.IsCanHit)
					{
						MusicSoundComponent.Instance.PlaySound("sound_bf_swim");
					}
				}
			}
		}

        /// <summary>
        /// Only the local player's cannon is disabled and its in-game events blocked, but every
        /// killer's seat is marked with the boss block state. The fish is then frozen and
        /// InGameBullComponent is given this component before the chain animation starts.
        /// </summary>
        public void FishDie(EPlayerPosition pos, M2C_FishDie info)
        {
			fishDie_Info = info;
			this.pos = pos;
			// Stops the StartRun sound loop before the death sequence begins.
			this.fish.StopAllCoroutines();
			fish_spine.skeleton.SetColor(Color.white);
			this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

			if (!this.player.InfoInGameUser.IsOtherPlayer)
			{
				player.SetFireEnable(false);
				Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
			}
			player.InfoInGameUser.isBossGameBlockState = true;

			Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);
			this.SpineFishComponent.Pause();
			this.fish.Stop();
			Game.Scene.GetComponent<InGameBullComponent>().Init(pos,fishDie_Info,this);

			fish.StartCoroutine(PlayChain());
		}

		/// <summary>
		/// The 0.667 s shake spans both waits: coin bursts fire at 0.5 s, and the rope chain is
		/// hidden at 0.667 s, just before PlayBullSpine starts.
		/// </summary>
		public IEnumerator PlayChain()
		{
			fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFishDie + 2;
			fish.Transform.DOShakePosition(0.667f, new Vector3(10, 5f, 0), 18, 5, false, false);
			MusicSoundComponent.Instance.PlaySound("sound_bf_dead");
			this.fish_chain.gameObject.SetActive(true);
			fish_chain.AnimationState.SetAnimation(0, "rope", false);
			yield return new WaitForSeconds(0.5f);
			PlayBoom();
			yield return new WaitForSeconds(0.167f);
			this.fish_chain.gameObject.SetActive(false);
			fish.StartCoroutine(PlayBullSpine());
		}

		/// <summary>
		/// After a 2.666 s intro, each normal fish takes 0.4 + 2.4 = 2.8 s, and every odd index
		/// adds 1.4 s of "anti_catch" plus a short MoveOffset. For example, three fishes take 2.8 +
		/// 4.2 + 2.8 = 9.8 s.
		/// </summary>
		public IEnumerator PlayBullSpine()
        {
			this.player.CannonShow.GetComponent<BullChainComponent>().Start(this);
			Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die);
			this.fish_spine.timeScale = 1;
			this.fish_spine.AnimationState.SetAnimation(0, "anti_catch", true);
			yield return new WaitForSeconds(2.666f);
			MusicSoundComponent.Instance.PlayMusic("bg_bf_fight");
			// NormalIndex is read in step with NormalFishes, so it needs at least as many entries.
			for (int i = 0; i < fishDie_Info.Dragon.NormalFishes.count; i++)
			{
				CurrentIndex = fishDie_Info.Dragon.NormalIndex[i];
				this.CurrentDieFish = fishDie_Info.Dragon.NormalFishes[i];
				this.fish_spine.AnimationState.SetAnimation(0, "capture_normal", false);
				yield return new WaitForSeconds(0.4f);
				// The bull jumps to the hit position 0.4 s into "capture_normal", before that
				// animation's kill event fires.
				ChangePos(CurrentIndex);
				yield return new WaitForSeconds(2.4f);
				if (i % 2 != 0)
				{
					this.fish_spine.AnimationState.SetAnimation(0, "anti_catch", false);
					yield return new WaitForSeconds(0.7f);
					fish.StartCoroutine(this.MoveOffset());
					yield return new WaitForSeconds(0.7f);
				}
			}


			if (this.fishDie_Info.Dragon.WildFishes.count > 0)
			{
				fish.StartCoroutine(this.PlayAwakeSpine());
			}
			else
			{
				fish.StartCoroutine(this.PlayBullFly());
			}


		}

		/// <summary>
		/// One coin burst per child of "boom_coin", at that child's world position; with no
		/// children nothing plays.
		/// </summary>
		private void PlayBoom()
		{
			for (int i = 0; i < this.boom_pos.childCount; ++i)
			{
				Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(this.boom_pos.GetChild(i).position);
			}
		}
		/// <summary>
		/// Plays the wild-fish phase with the bull kept at the centre spot. Each capture takes 0.4
		/// + 1.4 = 1.8 s, and every odd index adds 0.8 s of the looping animation.
		/// </summary>
		private IEnumerator PlayAwakeSpine()
		{
			this.fish_spine.AnimationState.SetAnimation(0, "kong", true);
			Game.Scene.GetComponent<InGameBullComponent>().AwakeTip();
			MusicSoundComponent.Instance.PlaySound("sound_bf_madness");
			yield return new WaitForSeconds(1);
			this.fish_spine.AnimationState.SetAnimation(0, "capture_crazy_loop", true);
			yield return new WaitForSeconds(1.6f);
			MusicSoundComponent.Instance.PlayMusic("bg_bf_power_fight");
			for (int i = 0; i < fishDie_Info.Dragon.WildFishes.count; i++)
			{
				this.CurrentDieFish = fishDie_Info.Dragon.WildFishes[i];
				this.fish_spine.AnimationState.SetAnimation(0, "capture_crazy", false);
				yield return new WaitForSeconds(0.4f);
				SetAwakePosToCenter();
				yield return new WaitForSeconds(1.4f);
				if (i % 2 != 0)
				{
					this.fish_spine.AnimationState.SetAnimation(0, "capture_crazy_loop", true);
					yield return new WaitForSeconds(0.8f);
				}
			}
			fish.StartCoroutine(this.PlayBullMove());
		}

		/// <summary>
		/// The anchor bone changes at 0.4333 s into "catch". The bull then moves linearly to the
		/// player's target over 2.5 s, with a 3.5 s wait that leaves 1 s of rest before Over and a
		/// 0.5 s fade.
		/// </summary>
		private IEnumerator PlayBullMove()
		{
			this.fish_spine.AnimationState.SetAnimation(0, "catch", false);
			yield return new WaitForSeconds(0.4333f);
			this.zong.GetComponent<BoneFollower>().SetBone("B_shenti");
			yield return new WaitForSeconds(0.5f);
			Vector3 vector3 = fishPrefabManager.PlayerFishTarget[this.pos];
			this.fish.Transform.DOMove(vector3, 2.5f).SetEase(Ease.Linear);
			yield return new WaitForSeconds(3.5f);
			Game.Scene.GetComponent<InGameBullComponent>().Over();
			// The getter always returns 1, so the fade runs from fully opaque to 0 whatever the
			// current alpha is.
			DOTween.To(()=> { return 1f; }, value => { this.fish_spine.Skeleton.A = value;},0,0.5f);
			yield return new WaitForSeconds(0.5f);
			PlayOver();
		}
        /// <summary>
        /// Faces the spine +90 or -90 on z depending on IsNeedInvert, clears the fish's own
        /// rotation, and places it at bull hit position 4.
        /// </summary>
        public void SetAwakePosToCenter()
        {
			if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
				fish_spine.transform.localEulerAngles = new Vector3(0,0,90);
			}
			else
            {
				fish_spine.transform.localEulerAngles = new Vector3(0, 0, -90);
			}
			fish.Transform.localEulerAngles = Vector3.zero;
			this.CurrentIndex = 4;
			fish.Transform.position = Game.Scene.GetComponent<FishPositionManagerComponent>().GetBullHitPos(CurrentIndex);
		}

		/// <summary>
		/// Used when there are no wild fishes. After the escape animation and Miss, the bull runs
		/// toward local x +1200 or -1200 at 300 units per second. Starting from x 0, that takes
		/// 1200 / 300 = 4 s, the same as the wait before recycling.
		/// </summary>
		private IEnumerator PlayBullFly()
		{
			this.fish_spine.AnimationState.SetAnimation(0, "escape", false);
			yield return new WaitForSeconds(0.6f);
			MusicSoundComponent.Instance.PlaySound("sound_bf_get_away");
			player.CannonShow.GetComponent<BullChainComponent>().Stop(false);
			yield return new WaitForSeconds(0.4f);
			Game.Scene.GetComponent<InGameBullComponent>().Miss(this.zong.transform.position);
			yield return new WaitForSeconds(0.333f);
			this.fish_spine.AnimationState.SetAnimation(0, "run", true);
			bool right = GetIsRight();
			this.fish.Transform.DOLocalMoveX(right ? 1200 : -1200, 300f).SetSpeedBased();
			yield return new WaitForSeconds(4);
			
			Game.Scene.GetComponent<InGameBullEffectComponent>().Stop();
			this.fish.RecycleFish();
		}

		/// <summary>
		/// A y angle of 0 means unflipped, and IsNeedInvert reverses the answer. For example, y 0
		/// without inversion gives true, while y 180 with inversion also gives true.
		/// </summary>
		private bool GetIsRight()
        {
			if(fish.Transform.localEulerAngles.y == 0)
            {
				return !Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
			}
			else
            {
				return Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
			}
		}

		/// <summary>
		/// The target is converted into the parent's local space for DOLocalMove. At 700 units per
		/// second, killing the tween after 0.1 s moves the bull about 70 units toward it while the
		/// smoke plays.
		/// </summary>
		private IEnumerator MoveOffset()
        {
			Vector3 vector3 = fish.Transform.parent.InverseTransformPoint(fishPrefabManager.PlaySpecialCannonTarget[this.pos]);
			this.tweener = fish.Transform.DOLocalMove(vector3, 700).SetSpeedBased().SetEase(Ease.Linear);
			fish.StartCoroutine(this.PlaySmoke());
			yield return new WaitForSeconds(0.1f);
			this.tweener.Kill();
		}

		public Vector3 GetSpinePos()
		{
			return zong.transform.position;
        }

		/// <summary>
		/// Index above 1 leaves the fish unflipped without inversion and flips it to y 180 with
		/// inversion; for index 0 or 1 the reverse holds. The position comes from the CurrentIndex
		/// field, which PlayBullSpine sets to the same value just before calling.
		/// </summary>
		public void ChangePos(int index)
		{
			if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
			{
				fish_spine.transform.localEulerAngles = new Vector3(0, 0, 90);
				fish.Transform.localEulerAngles = index > 1 ? new Vector3(0, 180, 0) : Vector3.zero;
			}
			else
			{
				fish_spine.transform.localEulerAngles = new Vector3(0, 0, -90);
				fish.Transform.localEulerAngles = index > 1 ? Vector3.zero : new Vector3(0, 180, 0);
			}
			fish.Transform.position = Game.Scene.GetComponent<FishPositionManagerComponent>().GetBullHitPos(CurrentIndex);
		}

		/// <summary>
		/// Final step of the wild-fish branch: stops the chain and effects, restores the scale and
		/// returns the fish to the pool.
		/// </summary>
		private void PlayOver()
        {
			player.CannonShow.GetComponent<BullChainComponent>().Stop();
			fish.Transform.localScale = Vector3.one;
			Game.Scene.GetComponent<InGameBullEffectComponent>().Stop();
			fish.RecycleFish();
		}

		/// <summary>
		/// All three smoke skeletons play "tx" together and are hidden after 0.6 s.
		/// </summary>
		private IEnumerator PlaySmoke()
		{
			MusicSoundComponent.Instance.PlaySound("sound_bf_steam");
			this.smoke_1.gameObject.SetActive(true);
			this.smoke_2.gameObject.SetActive(true);
			this.smoke_3.gameObject.SetActive(true);
			this.smoke_1.AnimationState.SetAnimation(0, "tx", false);
			this.smoke_2.AnimationState.SetAnimation(0, "tx", false);
			this.smoke_3.AnimationState.SetAnimation(0, "tx", false);
			yield return new WaitForSeconds(0.6f);
			this.smoke_1.gameObject.SetActive(false);
			this.smoke_2.gameObject.SetActive(false);
			this.smoke_3.gameObject.SetActive(false);
		}


		/// <summary>
		/// Dispatches on the animation name and then the event name. The two kill events
		/// ("baozha1_killfish" for normal, "baozha2_killfish" for crazy) hand CurrentDieFish.Fishes
		/// to InGameBullComponent; the others only play sounds, shakes or effects.
		/// </summary>
		public void OnDieStateEvent(TrackEntry track, Spine.Event _event)
		{
			if (track.Animation.Name.Equals("capture_crazy"))
			{
				if (_event.Data.Name.Equals("voice"))
				{
					MusicSoundComponent.Instance.PlaySound("sound_bf_Bash");
				}
				else if (_event.Data.Name.Equals("baozha2_killfish"))
				{
					Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit);
					Game.Scene.GetComponent<InGameBullEffectComponent>().Play(E_Bull_EffectPos.Center, back.transform.position);
					Game.Scene.GetComponent<InGameBullComponent>().PlayAwake(CurrentDieFish.Fishes);
				}
            }
			if (track.Animation.Name.Equals("capture_crazy_loop"))
			{
				if (_event.Data.Name.Equals("voice"))
				{
					MusicSoundComponent.Instance.PlaySound("sound_bf_shake");
				}
			}
			if (track.Animation.Name.Equals("capture_normal"))
			{
				if (_event.Data.Name.Equals("baozha1_killfish"))
				{
					Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit);
					Game.Scene.GetComponent<InGameBullComponent>().Play(this.CurrentDieFish.Fishes, Game.Scene.GetComponent<FishPositionManagerComponent>().GetBullHitPos(this.CurrentIndex));
					Game.Scene.GetComponent<InGameBullEffectComponent>().Play(E_Bull_EffectPos.Forward, forward.transform.position);
				}
				else if (_event.Data.Name.Equals("voice"))
				{
					MusicSoundComponent.Instance.PlaySound("sound_bf_hit");
				}
				else if (_event.Data.Name.Equals("baozha1"))
				{
					Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit);
					Game.Scene.GetComponent<InGameBullEffectComponent>().Play(E_Bull_EffectPos.Forward, forward.transform.position);
				}
			}
		}

		/// <summary>
		/// Aborts the death sequence: stops bull effects and every coroutine on the fish, then
		/// recycles it.
		/// </summary>
		public void OtherPlayLeave()
        {
			Game.Scene.GetComponent<InGameBullEffectComponent>().Stop();
			fish.StopAllCoroutines();
			fish.RecycleFish();
		}
	}
}
