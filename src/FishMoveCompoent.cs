/*
 * Moves one fish along its path with a DOTween path tween and keeps it facing the way it travels.
 * Awake hooks the parent Fish's _Run and _ResetFish events to Run and Stop. Run picks a depth slot
 * and starts _Run, which waits out any positive delay, offsets the path, builds the tween and
 * jumps ahead when the fish started in the past. CalDir turns the fish once on a two-point path or
 * every third frame on a curve, and when the tween completes the fish is recycled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using System.Linq;


namespace ETHotfix
{
	[ObjectSystem]
	public class FishMoveCompoentAwakeSystem : AwakeSystem<FishMoveCompoent>
	{
		public override void Awake(FishMoveCompoent self)
		{
			self.Awake();
		}
	}

	public class FishMoveCompoent : Component
	{
		/// <summary>
		/// 游动补间
		/// </summary>
		private Tweener moveTweener;

		private InfoFishSwim fishSwim;

		private Transform trans;

		/// <summary>
		/// 当前移动路线是直线还是贝塞尔曲线
		/// true:直线;false:曲线
		/// </summary>
		private bool pathIsLine;

		private Vector3 lastPos;

		/// <summary>
		/// 是否需要翻转
		/// </summary>
		private bool isNeedFlip;

		/// <summary>
		/// 是否需要改变倒立之类效果
		/// </summary>
		private bool isNeedSendMsg;

		/// <summary>
		/// 是否是固定角度鱼（部分鱼不需要是调整角度）
		/// </summary>
		private bool isFixedAngleFish;

		/// <summary>
		/// 是否要改变倒立之类的效果
		/// </summary>
		public Action<Vector3> Invert;

		public void Awake()
		{
			trans = GetParent<Fish>().Transform;
			var fish = GetParent<Fish>();
			// Removing before adding keeps each handler subscribed once even if Awake runs again.
			fish._ResetFish -= Stop;
			fish._ResetFish += Stop;
			fish._Run -= Run;
			fish._Run += Run;
		}


		/* 只有当速度为0，不在移动状态的时候才调用
         */
		private IEnumerator _Run(int dp)
		{
			fishSwim = GetParent<Fish>().FishInfo.FishSwim;
			isNeedFlip = GetParent<Fish>().FishInfo.FishBase.NeedFlip == 1;
			isNeedSendMsg = GetParent<Fish>().FishInfo.FishBase.Id == 1000; //是否是王者
			isFixedAngleFish = GetParent<Fish>().FishInfo.FishBase.NeedFlip == 2;

			// Killing an earlier tween stops two tweens from driving a reused fish.
			if (moveTweener != null)
			{
				moveTweener.Kill();
			}

			float delay = fishSwim.FishDelayTime;

			if (delay > 0f)
			{
				yield return new WaitForSeconds(delay);
			}

			//添加世界的偏移量
			IEnumerable<Vector3> pathPoints;
			// OffsetY shifts the path upward for horizontal paths and sideways for vertical ones;
			// z is set to the depth slot dp.
			if (fishSwim.PathInfo.DirectionType == EPathDirectionType.horizontal)
			{
				pathPoints = fishSwim.PathInfo.Path.Select(v => new Vector3(v.x, v.y) +
				                                                Vector3.up * fishSwim.OffsetY +
				                                                Vector3.forward * dp);
				pathIsLine = pathPoints.Count() < 3;
			}
			else if (fishSwim.PathInfo.DirectionType == EPathDirectionType.vertical)
			{
				pathPoints = fishSwim.PathInfo.Path.Select(v => new Vector3(v.x, v.y) +
				                                                Vector3.right * fishSwim.OffsetY +
				                                                Vector3.forward * dp);
				pathIsLine = pathPoints.Count() < 3;
			}
			else
			{
				// Other paths judge direction from their first segment, so they need at least two
				// points; 45 to 135 degrees from the x axis counts as vertical.
				Vector3 path = fishSwim.PathInfo.Path.ElementAt(1) - fishSwim.PathInfo.Path.ElementAt(0);
				path.z = 0;
				float angle = Vector3.Angle(Vector3.right, path.normalized);
				if (angle > 45f && angle < 135f)
				{
					pathPoints = fishSwim.PathInfo.Path.Select(v => new Vector3(v.x, v.y) + Vector3.right * fishSwim.OffsetY + Vector3.forward * dp);
					pathIsLine = pathPoints.Count() < 3;
				}
				else
				{
					pathPoints = fishSwim.PathInfo.Path.Select(v => new Vector3(v.x, v.y) + Vector3.up * fishSwim.OffsetY + Vector3.forward * dp);
					pathIsLine = pathPoints.Count() < 3; //如果只有两个点说明是直线
				}
			}
			
			
			
			

			Vector3 firstWayPoint = pathPoints.ElementAt(0);

			trans.localPosition = lastPos = firstWayPoint;

			TweenParams tp = new TweenParams();
			tp.SetSpeedBased(true);
			tp.SetEase(Ease.Linear);
			tp.SetLoops(0);
			tp.OnUpdate(OnMoveUpdate);

			if (trans != null)
			{
				moveTweener = trans.DOLocalPath(pathPoints.ToArray(), fishSwim.PathInfo.Speed, pathIsLine
						? PathType.Linear
						: PathType.CatmullRom, PathMode.Ignore, 10)
					.SetAs(tp)
					.SetOptions(false, AxisConstraint.Z, AxisConstraint.X | AxisConstraint.Y)
					.OnComplete(OnFinished);
				moveTweener.ForceInit();

				// A positive delay was already waited out, so the fish starts at the first point;
				// otherwise Goto skips |delay| seconds ahead, e.g. delay -2 puts it where it would
				// be after 2 seconds.
				if (delay > 0f)
				{
					moveTweener.GotoWaypoint(0, true);
				}
				else
				{
					//如果开始时间是负数跳转到delay相应的位置
					moveTweener.Goto(Mathf.Abs(delay), true);
				}

				if (pathIsLine)
				{
					CalDir(pathPoints.ElementAt(pathPoints.Count() - 1));
				}
			}
		}

		private void OnFinished()
		{
			GetParent<Fish>()._RunOver?.Invoke();
			GetParent<Fish>().RecycleFish();
		}

		/// <summary>
		/// Each depth level owns z values depth*300 to depth*300+270 in steps of 30, stepping per
		/// new fish so overlapping fish differ; e.g. depth 2 gives 600, 630, ... 870, then 600
		/// again.
		/// </summary>
		private void Run()
		{
			//深度
			var depth = GetParent<Fish>().FishInfo.FishBase.depth;
			if (!FishHelper.DepthDic.TryGetValue(depth, out var dp))
			{
				dp = depth * 300 - 30;
			}

			dp += 30;
			if (dp >= (depth + 1) * 300)
			{
				dp -= 300;
			}

			FishHelper.DepthDic[depth] = dp;

			GetParent<Fish>().StartCoroutine(_Run(dp));
		}


		/// <summary>
		/// 游动更新
		/// </summary>
		private void OnMoveUpdate()
		{
			if (Time.frameCount % 3 == 0)
				if (!pathIsLine && trans != null) //计算曲线朝向
				{
					CalDir(trans.localPosition);
				}
		}


		/// <summary>
		/// 转向
		/// </summary>
		/// <param name="curLocalPos"></param>
		void CalDir(Vector3 curLocalPos)
		{
			//后台修改需要调整方向
			if (!GetParent<Fish>().IsCalDir)
			{
				return;
			}

			if (curLocalPos == lastPos)
			{
				return;
			}

			Vector3 dir = curLocalPos - lastPos;
			dir.z = 0;

			// Measured from straight up and negated when moving right, so it is the z rotation
			// that points the fish's up axis along dir.
			float angle = Vector3.Angle(dir, Vector3.up);

			if (dir.x > 0)
			{
				angle *= -1;
			}

			if (!isFixedAngleFish)
			{
				trans.localEulerAngles = Vector3.forward * angle;
			}

			// Flip fish mirror with a 180 degree y turn instead of rolling over; IsNeedInvert
			// swaps the mirrored side, and config Id 1000 reports the result through Invert.
			if (isNeedFlip)
			{
				//旋转的最终计算
				if (!Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
				{
					trans.localEulerAngles = new Vector3(0,
						angle > 0 ? 180 : 0, angle > 0 ? -angle : angle);
				}
				else
				{
					trans.localEulerAngles = new Vector3(0,
						angle > 0 ? 0 : 180, angle > 0 ? angle : -angle);
				}
				if (isNeedSendMsg) Invert?.Invoke(trans.localEulerAngles);
			}

			lastPos = trans.localPosition;
		}

		public bool Speed(float speed = 10f)
		{
			if (moveTweener != null)
			{
				moveTweener.timeScale = speed;
				return true;
			}

			return false;
		}

		public void Pause()
		{
			if (moveTweener != null)
			{
				moveTweener.Pause();
			}
		}

		public void Resume()
		{
			if (moveTweener != null)
			{
				moveTweener.Play();
			}
		}

		/// <summary>
		/// Nulling the tween makes later Speed, Pause and Resume calls do nothing.
		/// </summary>
		public void Stop()
		{
			if (moveTweener != null)
			{
				moveTweener.Kill();
				moveTweener = null;
			}
		}
	}
}
