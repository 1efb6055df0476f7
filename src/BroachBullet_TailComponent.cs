/*
 * Trail segment that moves in a straight line through local space at 1600 units per second, one
 * step per frame, until it leaves the rectangle held in the static Boundry property. On leaving,
 * it stops moving and plays its TweenAlpha fade, and the end of the fade recycles it. SetInit
 * records which sides the segment started outside of, so those sides do not end it at once. Reset
 * stops the frame loop and clears every flag for reuse.
 */
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
	[ObjectSystem]
	public class BroachBullet_TailComponentAwakeSystem : AwakeSystem<BroachBullet_TailComponent, GameObject>
	{
		public override void Awake(BroachBullet_TailComponent self, GameObject a)
		{
			self.Awake(a);
		}
	}

	[HideInHierarchy]
	public class BroachBullet_TailComponent : Entity
	{
		private Transform trans;
		private TweenAlpha tweenAlpha;
		private UISpriteAnimation spriteAnimation;
		/// <summary>
		/// Becomes true once the fade has been started. From then on the loop stops moving the
		/// segment, so it cannot trigger the fade again.
		/// </summary>
		private bool isPlayTweenAlpha;
		private SpecialBulletComponent BroachBulletComponent;
		private Vector3 dir;
		/// <summary>
		/// Each Init_ flag is true when the start position already lies beyond that side, which
		/// makes that side ignored for this flight.
		/// </summary>
		private bool Init_IsLeft;
		private bool Init_IsRight;
		private bool Init_IsForward;
		private bool Init_IsBack;
		private CoroutineManager coroutineManager;
		/// <summary>
		/// One rectangle shared by all tails: x is the minimum local x, y the minimum local y, z
		/// the maximum local x and w the maximum local y. It must be set before Play, because
		/// SetInit reads it.
		/// </summary>
		public static Vector4 Boundry { get; set; }

		public void Awake(GameObject gameObject)
		{
			GameObject = gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			trans = GameObject.transform;
			tweenAlpha = trans.GetComponent<TweenAlpha>();
			spriteAnimation = trans.Find("tail").GetComponent<UISpriteAnimation>();
			// The handler is added once in Awake and stays for the object's lifetime, so every
			// finished fade recycles the segment.
			tweenAlpha.AddOnFinished(OnTweenAlphaFinished);
			BroachBulletComponent = Game.Scene.GetComponent<SpecialBulletComponent>();
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
		}

		public void Init()
		{
			spriteAnimation.ResetToBeginning();
			trans.localPosition = Vector3.one * 6000f;
			GameObject.SetActive(false);
		}

		public void Reset()
		{
			coroutineManager.StopAllCoroutines();
			GameObject.SetActive(false);
			tweenAlpha.ResetToBeginning();
			spriteAnimation.ResetToBeginning();
			isPlayTweenAlpha = false;
			Init_IsLeft = false;
			Init_IsRight = false;
			Init_IsForward = false;
			Init_IsBack = false;
		}

		private void SetInit()
		{
			Init_IsLeft = trans.localPosition.x < Boundry.x;
			Init_IsRight = trans.localPosition.x > Boundry.z;
			Init_IsForward = trans.localPosition.y < Boundry.y;
			Init_IsBack = trans.localPosition.y > Boundry.w;
		}

		public void Play(Vector3 pos, Vector3 angle, Vector3 dir)
		{
			this.dir = dir;
			spriteAnimation.ResetToBeginning();
			spriteAnimation.Play();
			trans.localPosition = pos;
			trans.localEulerAngles = angle;
			isPlayTweenAlpha = false;
			// SetInit must run after the new position is set, because it tests trans.localPosition
			// against Boundry.
			SetInit();
			GameObject.SetActive(true);
			coroutineManager.StartCoroutine(_Update());
		}

		private void PlayTweenAlpha()
		{
			tweenAlpha.PlayForward();
		}

		private void OnTweenAlphaFinished()
		{
			Recycle();
		}

		private void Recycle()
		{
			BroachBulletComponent.Recycle(this);
		}

		private IEnumerator _Update()
		{
			while (true)
			{
				Vector3 vector = trans.localPosition;
				Vector3 vector2 = dir;
				// At most one side is tested per frame in this order: left, right, bottom, top.
				// For example, with Boundry (-640, -360, 640, 360) and a start at x = 0, the fade
				// begins on the first frame in which x is below -640.
				if (!Init_IsLeft && vector.x < Boundry.x)
				{
					if (!isPlayTweenAlpha)
					{
						isPlayTweenAlpha = true;
						PlayTweenAlpha();
					}
				}
				else if (!Init_IsRight && vector.x > Boundry.z)
				{
					if (!isPlayTweenAlpha)
					{
						isPlayTweenAlpha = true;
						PlayTweenAlpha();
					}
				}
				else if (!Init_IsForward && vector.y < Boundry.y)
				{
					if (!isPlayTweenAlpha)
					{
						isPlayTweenAlpha = true;
						PlayTweenAlpha();
					}
				}
				else if (!Init_IsBack && vector.y > Boundry.w && !isPlayTweenAlpha)
				{
					isPlayTweenAlpha = true;
					PlayTweenAlpha();
				}
				if (!isPlayTweenAlpha)
				{
					// Scaling by Time.deltaTime keeps the speed frame-rate independent; at 60
					// frames per second each step is about 26.7 units.
					trans.localPosition = vector + vector2 * 1600f * Time.deltaTime;
				}
				yield return null;
			}
		}

		public override void Dispose()
		{
			// The early return means a second Dispose call does not reach base.Dispose.
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
		}
	}
}
