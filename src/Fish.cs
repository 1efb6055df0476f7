/*
 * Base entity for every fish, wrapping a reused GameObject and the state shared by its components.
 * Awake scans the children once for sprites, color tweens, alpha flashers, lock colliders, the
 * main collider and an optional animator whose frame events set the move speed. Components plug in
 * behavior through the Action properties: SetFishInfo starts a reused fish by calling _SpineRun or
 * _Run, FishDie goes through _PlayDieEffect when it is set, and ResetFish calls _ResetFish after
 * restoring defaults. Coroutines run on a CoroutineManager added to the GameObject, and recycling
 * is handed to FishComponent.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// 所有鱼的基类
	/// </summary>
	[HideInHierarchy]
	public class Fish : Entity
	{
		/// <summary>
		/// Limits compared against the absolute world x and y of the fish in IsVisible and
		/// IsCanHit.
		/// </summary>
		public static Vector2 Boundry { get; set; }

		public Transform Transform { get { return this.GameObject.transform; } }

		/// <summary>
		/// 鱼的基本信息，消息协议中
		/// </summary>
		public InfoFish FishInfo { get; private set; }

		/// <summary>
		/// 计算方向的标记
		/// </summary>
		public bool IsCalDir { get; set; }

		public bool IsDieBeforeRecycle { get; set; }

		private CoroutineManager coroutineManager;

		private FishComponent fishComponent;

		/// <summary>
		/// Collider size minus its center, set in Awake; IsVisible widens Boundry by this value
		/// divided by 360.
		/// </summary>
		private Vector3 colliderSize;

		/// <summary>
		/// Alpha flashers on non-shadow children, played during the delayed recycle.
		/// </summary>
		private List<tk2dSpriteAlpha> items;

		private List<tk2dSprite> sprites;

		private List<tk2dSpriteTweenColor> colorTweens;

		/// <summary>
		/// Hooks assigned by the fish's components; the calls in this class use ?. so an unset hook
		/// is skipped.
		/// </summary>
		public System.Action _ResetFish { get; set; }

		public System.Action _Run { get; set; }

		public System.Action _RunOver { get; set; }

		public System.Action _SpineRun { get; set; }

		/// <summary>
		/// 配置文件需要玩死亡转盘
		/// </summary>
		public System.Action _PlayDieEffect { get; set; }

		/// <summary>
		/// 受击状态Spine
		/// </summary>
		public System.Action _PlaySpineHit_Effect { get; set; }

		public System.Action<int> _Odd { get; set; }

		/// <summary>
		/// 获取错误重连碰撞体（用于播放特效的还原）
		/// </summary>
		public Vector3 EffectPos
		{
			get
			{
				// With a collider, its world position is converted by
				// FishComponent.GetColliderPos; without one, the local position is returned
				// unchanged.
				if (this.fish_collider != null)
				{
					return this.fishComponent.GetColliderPos(this.fish_collider.transform.position);
				}
				return this.Transform.localPosition;

			}
		}

		/// <summary>
		/// 锁定位置
		/// </summary>
		public Vector3 LockPos
		{
			get
			{
				if (this.lock_trans != null)
				{
					return lock_trans.position;
				}
				return this.Transform.position;
			}
		}

		/// <summary>
		/// 小中心点位置
		/// </summary>
		public Vector3 TransformPosForPool(Vector3 pos)
		{
			return this.fishComponent.GetCenterPos(pos);
		}

		/// <summary>
		/// 是否可被子弹碰撞
		/// </summary>
		private bool isCanCommonBulletHit;

		/// <summary>
		/// 是否可被追踪弹碰撞
		/// </summary>
		private bool isCanTrigger;

		//组件
		public BaseFishComponent BaseFishComponent
		{
			get
			{
				// Checks the _Brid variant first and falls back to the _Hw variant; callers such
				// as SetFishInfo use ?. on the result.
				if (this.GetComponent<BaseFishComponent_Brid>() != null)
				{
					return this.GetComponent<BaseFishComponent_Brid>();
				}
				else
				{
					return this.GetComponent<BaseFishComponent_Hw>();
				}
			}
		}

		/// <summary>
		/// 普通鱼的基类
		/// </summary>
		public BaseCommonFishComponent BaseCommonFishComponent
		{
			get
			{
				if (this.GetComponent<CommonFishComponent>() != null)
				{
					return this.GetComponent<CommonFishComponent>();
				}
				else
				{
					return this.GetComponent<CommonFishComponent_Hw>();
				}
			}
		}

		public Vector3 ColliderPos
		{
			get
			{
				if (this.fish_collider != null)
				{
					return this.fish_collider.transform.position;
				}
				return this.Transform.localPosition;
			}
		}

		/// <summary>
		/// 鱼基类碰撞体
		/// </summary>
		private BoxCollider fish_collider;

		/// <summary>
		/// 锁定的碰撞体
		/// </summary>
		private Transform lock_trans;

		/// <summary>
		/// 是否已经受击
		/// </summary>
		private bool IsHit;

		/// <summary>
		/// 受击颜色是否已经在播放
		/// </summary>
		private bool isHitPlay;

		/// <summary>
		/// 鱼的类型
		/// </summary>
		EFishType EFishType;

		/// <summary>
		/// 动画控制器
		/// </summary>
		tk2dSpriteAnimator spriteAnimator;
		/// <summary>
		/// 多个锁定区碰撞体
		/// </summary>
		private List<BoxCollider> collider_lock;

		public void Awake(GameObject obj)
		{
			collider_lock = new List<BoxCollider>();
			this.GameObject = obj;
			this.sprites = new List<tk2dSprite>();
			this.items = new List<tk2dSpriteAlpha>();
			this.colorTweens = new List<tk2dSpriteTweenColor>();
			// Links the GameObject back to this entity through ComponentView.
			this.GameObject.AddComponent<ComponentView>().Component = this;

			this.coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
			this.fishComponent = Game.Scene.GetComponent<FishComponent>();

			for (int i = 0; i < this.Transform.childCount; i++)
			{
				string name = this.Transform.GetChild(i).name;

				// Shadow children are left out of the hit tint and death flash lists, but they can
				// still register as lock colliders below.
				if (!name.Contains("shadow"))
				{
					if (this.Transform.GetChild(i).
						GetComponent<tk2dSprite>() != null)
					{
						this.sprites.Add(this.Transform.
							GetChild(i).GetComponent<tk2dSprite>());
						// A color tween is added for each sprite so the hit tint can play on it.
						this.colorTweens.Add(this.Transform.GetChild(i).gameObject.
							AddComponent<tk2dSpriteTweenColor>());
					}

					if (this.Transform.GetChild(i).
							GetComponent<tk2dSpriteAlpha>() != null)
					{
						this.items.Add(this.Transform.
							GetChild(i).GetComponent<tk2dSpriteAlpha>());
					}
				}
				//多碰撞体情况
				if (name.Contains("collider_lock"))
				{
					// Lock colliders move to the FishLock layer and are toggled together with the
					// main collider by EnableCollider.
					this.Transform.GetChild(i).gameObject.layer =
						LayerMask.NameToLayer("FishLock");
					collider_lock.Add(this.Transform.GetChild(i).GetComponent<BoxCollider>());
				}
			}
			// A child named "collider" with a BoxCollider is required here; its size less its
			// center gives colliderSize.
			this.fish_collider = this.Transform.Find("collider").GetComponent<BoxCollider>();
			this.colliderSize = fish_collider.size - fish_collider.center;
			this.IsCalDir = true;

			this.isCanCommonBulletHit = true;
			this.isCanTrigger = true;


			this.AddComponent<FishMoveCompoent>();
			//设置所有鱼的MeshRender组件简单化
			MeshRenderer[] meshRenders = this.Transform.GetComponentsInChildren<MeshRenderer>();
			// Turns off shadows, probes, motion vectors and dynamic occlusion on the renderers
			// found under the fish.
			for (int i = 0; i < meshRenders.Length; i++)
			{
				meshRenders[i].receiveShadows = false;
				meshRenders[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				meshRenders[i].lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.Off;
				meshRenders[i].reflectionProbeUsage = UnityEngine.Rendering.ReflectionProbeUsage.Off;
				meshRenders[i].motionVectorGenerationMode = MotionVectorGenerationMode.ForceNoMotion;
				meshRenders[i].allowOcclusionWhenDynamic = false;
			}
			//锁定位置获取
			if (this.Transform.Find("lock_position") != null)
			{
				this.lock_trans = this.Transform.Find("lock_position");
			}
			//动画播放控制器
			{
				var animatorObject = this.Transform.Find("AnimatedSprite");
				if (animatorObject != null)
				{
					this.spriteAnimator = animatorObject.GetComponent<tk2dSpriteAnimator>();
					// Each animation event passes the frame's eventFloat to Speed, so clips can
					// change the move speed at chosen frames.
					this.spriteAnimator.AnimationEventTriggered = (v1, v2, v3) => { this.Speed(v2.GetFrame(v3).eventFloat); };
				}
			}
		}

		/// <summary>
		/// 设置碰撞体是否失效
		/// </summary>
		/// <param name="enable"></param>
		public void EnableCollider(bool enable)
		{
			// Only the trigger flag follows the colliders; the common-bullet flag is kept
			// separately through SetCommonBulletHitState.
			for (int i = 0; i < collider_lock.Count; i++)
			{
				collider_lock[i].enabled = enable;
			}
			this.fish_collider.enabled = enable;
			this.isCanTrigger = enable;
		}

		/// <summary>
		/// 回收之后，重新赋值鱼的信息，公用的一些操作
		/// </summary>
		/// <param name="info"></param>
		/// <param name="fishType"></param>
		public void SetFishInfo(InfoFish info, EFishType fishType)
		{
			this.FishInfo = info;
			this.EFishType = fishType;
			this.GameObject.SetActive(true);
			// Coroutines left over from the previous use are stopped before the new path starts.
			StopAllCoroutines();
			// Spine fish start with the main collider off and leave enabling it to their _SpineRun
			// handler, as FireDragonFishComponent.SpineRun does.
			if (fishType == EFishType.spine_Fish)
			{
				this.SetSpineFishInfo();
				return;
			}
			this.SetFishInfo();
		}

		/// <summary>
		/// 复制鱼的
		/// </summary>
		/// <param name="info"></param>
		/// <param name="transform"></param>
		public void SetCloneFishInfo(InfoFish info, Transform transform)
		{
			this.FishInfo = info;
			this.EFishType = (EFishType)info.FishBase.fishType;
			this.GameObject.SetActive(true);

			this.GameObject.transform.position = transform.position;
			this.GameObject.transform.rotation = transform.rotation;
			this.GameObject.transform.localScale = transform.localScale;

			StopAllCoroutines();
			// A clone of a non-Spine fish is display only: its colliders and trigger flag are
			// turned off, and its animator restarts at the copied transform.
			if (this.EFishType != EFishType.spine_Fish)
			{
				this.EnableCollider(false);
				this.BaseFishComponent?.PlayAnimator();
			}
		}

		private void SetFishInfo()
		{
			this.fish_collider.enabled = true;
			this._Run?.Invoke();
			this.BaseFishComponent?.PlayAnimator();
		}

		private void SetSpineFishInfo()
		{
			this.fish_collider.enabled = false;
			this._SpineRun?.Invoke();
		}



		/// <summary>
		/// Spinefish 专用
		/// </summary>
		public void StartRun()
		{
			this.fish_collider.enabled = true;
			this._Run?.Invoke();
		}





		/// <summary>
		/// 回收前重置鱼，并把对象池修改属性都修改到初值
		/// </summary>
		public void ResetFish()
		{
			// Coroutines are stopped only while the object is active; the GameObject is then
			// deactivated and parked at 3000 on each axis with default scale and rotation.
			if (this.GameObject.activeSelf)
				this.coroutineManager.StopAllCoroutines();
			this.GameObject.SetActive(false);
			this.Transform.localPosition = Vector3.one * 3000;
			this.Transform.localScale = Vector3.one;
			this.Transform.localRotation = Quaternion.identity;
			this.ResetHit();
			this.FishInfo = null;
			this.isCanCommonBulletHit = true;
			// Colliders and flags return to their defaults before _ResetFish lets components clear
			// their own state, such as the fire dragon's point index.
			this.EnableCollider(true);
			this._ResetFish?.Invoke();
		}

		private void ResetHit()
		{
			this.IsHit = false;
			this.isHitPlay = false;

			// Only active flashers are reset; every sprite tint goes back to white.
			foreach (var item in this.items)
			{
				if (item.gameObject.activeSelf)
				{
					item.Reset();
				}
			}

			for (int i = 0; i < this.sprites.Count; i++)
			{
				this.sprites[i].color = Color.white;
			}
		}

		public void Stop()
		{
			this.EnableCollider(false);
			// Colliders are disabled before movement stops, so a stopped or dying fish can no
			// longer be hit.
			var vMove = this.GetComponent<FishMoveCompoent>();
			vMove?.Stop();
		}

		public void PauseAnimatior()
		{
			this.BaseFishComponent.PauseAnimator();
		}

		/// <param name="speed">移动的速度可以在配置文件中配置</param>
		/// <returns></returns>
		public bool Speed(float speed = 10f)
		{
			var vMove = this.GetComponent<FishMoveCompoent>();
			// Returns false when there is no move component; otherwise returns that component's
			// result.
			return vMove != null && vMove.Speed(speed);
		}

		/// <summary>
		/// 闪光受击1：子弹击碰鱼，鱼受击,
		/// </summary>
		public void PlayHit()
		{
			// Only gold_Fish uses the sprite tint; other types rely on the _PlaySpineHit_Effect
			// hook.
			if (this.EFishType == EFishType.gold_Fish)
			{
				IsHit = true;
				this.PlayColor();
			}
			else
			{
				_PlaySpineHit_Effect?.Invoke();
			}
		}

		/// <summary>
		/// 受击颜色
		/// </summary>
		/// <returns></returns>
		IEnumerator _PlayHit()
		{
			// Runs after PlayColor's tint to pink. It waits for that tint, tints back to white
			// over 0.2 seconds, then after another 0.2 seconds clears isHitPlay. A hit that
			// arrived in the meantime left IsHit set and starts one more cycle, so any number of
			// hits within one 0.4-second cycle adds at most one further cycle.
			yield return new WaitForSeconds(0.2f);
			for (int i = 0; i < this.colorTweens.Count; i++)
			{
				if (this.colorTweens[i] != null && this.colorTweens[i].gameObject.activeSelf &&
					this.Transform.gameObject.activeSelf)
				{
					this.colorTweens[i].startColor = new Color(1f, 0.67f, 0.67f, 1f);
					this.colorTweens[i].endColor = Color.white;
					this.colorTweens[i].time = 0.2f;
					this.colorTweens[i].Play();
				}
			}
			yield return new WaitForSeconds(0.2f);
			this.isHitPlay = false;
			if (this.IsHit)
			{
				this.PlayColor();
			}
		}

		private void PlayColor()
		{
			// While a cycle is playing, further hits only set IsHit and are merged into the next
			// cycle.
			if (!this.isHitPlay)
			{
				for (int i = 0; i < this.colorTweens.Count; i++)
				{
					if (this.colorTweens[i] != null && this.colorTweens[i].gameObject.activeSelf &&
					this.Transform.gameObject.activeSelf)
					{
						this.colorTweens[i].startColor = Color.white;
						this.colorTweens[i].endColor = new Color(1f, 0.67f, 0.67f, 1f);
						this.colorTweens[i].time = 0.2f;
						this.colorTweens[i].Play();
					}
				}
				this.isHitPlay = true;
				this.IsHit = false;
				this.StartCoroutine(_PlayHit());
			}
		}

		/// <summary>
		/// 延迟回收
		/// </summary>
		public void DealyRecycleFish()
		{
			this.StartCoroutine(_DealyRecycleFish());
		}

		/// <summary>
		/// 延迟回收
		/// </summary>
		/// <returns></returns>
		IEnumerator _DealyRecycleFish()
		{
			// The recycle happens after 0.2 seconds plus the flash length from PlaySpriteAlpha.
			yield return new WaitForSeconds(0.2f);
			yield return this.PlaySpriteAlpha();
			this.RecycleFish();
		}

		/// <summary>
		/// 瞬时回收
		/// </summary>
		public void ImmediateDie()
		{
			// Stops the fish, which turns its colliders off, before the delayed recycle.
			this.Stop();
			this.DealyRecycleFish();
		}

		public void RecycleFish()
		{
			// The flag is cleared before the fish goes back to FishComponent.
			this.IsDieBeforeRecycle = false;
			this.fishComponent.RecycleFish(this);
		}

		/// <summary>
		/// 鱼死亡
		/// </summary>
		/// <param name="killPlayerId"></param>
		public void FishDie(long killPlayerId)
		{
			this.Stop();

			// A death effect supplied by a component replaces the default PlayDieEffect entirely.
			if (_PlayDieEffect == null)
			{
				this.PlayDieEffect();
			}
			else
			{
				_PlayDieEffect?.Invoke();
			}
		}

		/// <summary>
		/// 采用普通回收还是播放死亡转盘
		/// </summary>
		public void PlayDieEffect()
		{
			if (this.FishInfo == null || this.FishInfo.FishBase == null)
				return;

			// effectType 0 uses the component's die wait with 1 second; any other value uses the
			// flash-and-recycle path. The die sound plays in both cases.
			if (this.FishInfo.FishBase.effectType == 0)
			{
				this.BaseFishComponent.DieWaitIenumator(1f);
			}
			else
			{
				this.DealyRecycleFish();
			}
			PlayDieSound();
		}

		/// <summary>
		/// 闪光死亡
		/// </summary>
		/// <returns></returns>
		IEnumerator PlaySpriteAlpha()
		{
			// Without flashers the coroutine ends at once, so the delayed recycle takes only its
			// 0.2 seconds. The wait length comes from the first flasher alone, whether it is
			// active or not.
			if (items.Count <= 0)
				yield break;
			foreach (var item in items)
			{
				if (item.gameObject.activeSelf)
				{
					item.Play();
				}
			}
			yield return new WaitForSeconds(items[0].time);
			foreach (var item in items)
			{
				if (item.gameObject.activeSelf)
				{
					item.Reset();
				}
			}
		}

		public void HideFish()
		{
			this.BaseFishComponent.HideFish();
		}

		public void ShowFish()
		{
			this.BaseFishComponent.ShowFish();
		}

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			return this.coroutineManager.StartCoroutine(routine);
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				this.coroutineManager.StopCoroutine(routine);
		}

		public void StopAllCoroutines()
		{
			this.coroutineManager.StopAllCoroutines();
		}

		public float PlayDieSound()
		{
			var vSoundName = this.FishInfo.FishBase.dieSound;
			// Fish base Ids below 13 play no sound and return 0. Other fish pick a random entry,
			// because the int Range upper bound is exclusive.
			if (FishInfo.FishBase.Id < 13)
				return 0;
			return MusicSoundComponent.Instance.PlaySound(vSoundName[UnityEngine.Random.Range(0, vSoundName.Length)]);
		}

		public bool IsCanTrigger()
		{
			return this.isCanTrigger;
		}

		public bool IsCanCommonBulletHit()
		{
			return this.isCanCommonBulletHit;
		}

		public void SetCommonBulletHitState(bool isEnable)
		{
			this.isCanCommonBulletHit = isEnable;
		}

		public bool IsVisible
		{
			get
			{
				// Example: with Boundry.x 5 and colliderSize.x 360, x must stay strictly between
				// -6 and 6.
				return Mathf.Abs(this.Transform.position.x) < Boundry.x + this.colliderSize.x * 1.0f / 360
					&& Mathf.Abs(this.Transform.position.y) < Boundry.y + this.colliderSize.y * 1.0f / 360;
			}
		}

		public bool IsEffective
		{
			get
			{
				return this.FishInfo != null && this.fish_collider.enabled;
			}
		}

		/// <summary>
		/// 是否可锁定(锁定特效)
		/// </summary>
		public bool IsCanLockFish
		{
			get
			{
				return this.FishInfo != null && this.FishInfo.FishBase.isCanLock == 1;
			}
		}

		/// <summary>
		/// 获取是否可以碰撞，鱼的属性
		/// </summary>
		public bool IsCanHit
		{
			get
			{
				var vMulteLockFish = this.GetComponent<MultiLockFishComponent>();
				// With a multi-lock component, its IsCanLock decides the position test; otherwise
				// the position must be strictly within Boundry. All other flags must also hold,
				// including a set FishInfo and an enabled main collider.
				return (vMulteLockFish != null ? vMulteLockFish.IsCanLock :
					Mathf.Abs(this.Transform.position.x) < Boundry.x
						&& Mathf.Abs(this.Transform.position.y) < Boundry.y) &&
					this.IsEffective && this.isCanCommonBulletHit && this.isCanTrigger;
			}
		}

		/// <summary>
		/// 是否是可锁定的目标
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public bool IsCanLock(Vector3 pos)
		{
			return this.IsCanHit && GetLengthIsCanLock(pos);
		}

		/// <summary>
		/// 距离是否可碰撞
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		bool GetLengthIsCanLock(Vector3 pos)
		{
			var vMultipleLockFish = this.GetComponent<MultiLockFishComponent>();
			pos.z = 0;
			Vector3 lockPos = this.LockPos;
			// Multi-lock fish skip the distance test.
			if (vMultipleLockFish != null) return true;

			lockPos.z = 0;
			// Both points are compared in the parent's local space with z cleared, and the
			// distance is truncated to int, so 149.9 counts as 149 and fails the 150 minimum.
			return ((int)(this.Transform.parent.InverseTransformPoint(lockPos) -
						  this.Transform.parent.InverseTransformPoint(pos)).magnitude) >= 150;
		}

		/// <summary>
		/// 锁定位置的计算
		/// </summary>
		public Vector3 LockPosition
		{
			get
			{
				// Multi-lock fish report the component's lock position; others use LockPos, which
				// is lock_position or, failing that, the fish itself.
				var vMultipleLockFish = this.GetComponent<MultiLockFishComponent>();
				if (vMultipleLockFish == null)
				{
					return this.LockPos;
				}
				return vMultipleLockFish.LockPosition;

			}
		}
	}

	/// <summary>
	/// Object-system hook that runs Fish.Awake with the GameObject supplied when the entity is
	/// created.
	/// </summary>
	[ObjectSystem]
	public class FishAwakeSystem : AwakeSystem<Fish, GameObject>
	{
		public override void Awake(Fish self, GameObject gameObject)
		{
			self.Awake(gameObject);
		}
	}
}
