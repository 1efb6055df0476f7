/*
 * Handles an ordinary Bullet touching a fish collider. On a Fish-layer contact by a bullet in
 * flight, it first skips bullets whose target can still be hit and fish that may not be hit.
 * Otherwise it places a net from FishNetComponent just ahead of the bullet and plays it. For the
 * local player's own bullets, it asks the server through HandleFishComponent to confirm the hit
 * and plays the fish's hit effect. Every contact that gets past the two skips ends by recycling
 * the bullet.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class BulletTriggerComponentAwakeSystem : AwakeSystem<BulletTriggerComponent>
	{
		public override void Awake (BulletTriggerComponent self)
		{
			self.Awake ();
		}
	}

	public class BulletTriggerComponent : Component
	{
		/// <summary>
		/// The layer index is looked up once and shared by all instances.
		/// </summary>
		public static readonly int fish_layer_int = LayerMask.NameToLayer ("Fish");
		private Bullet bullet;
		private FishNetComponent fishNetComponent;

		public void Awake ()
		{
			bullet = this.GetParent<Bullet> ();
			fishNetComponent = Game.Scene.GetComponent<FishNetComponent> ();
			bullet.Transform.GetComponentInChildren<TriggerBehaviour> ().action = OnTriggerEnter;
		}

		void OnTriggerEnter (Collider other)
		{
			if (other.gameObject.layer == fish_layer_int && bullet.IsEffective)
			{
				Fish fish;
				Fish target = bullet.MoveInfo.Target;

				// 追踪子弹直接命中
				if (target != null && target.IsCanHit)
				{
					// A bullet with a target that can still be hit ignores other fish it passes
					// through.
					return;
				}
				fish = other.GetComponentInParent<ComponentView> ().Component as Fish;
				if (!fish.IsCanCommonBulletHit () || !fish.IsCanTrigger ())
				{
					return;
				}

				// 子弹产生效果
				FishNet fishNet = fishNetComponent.GetNet (bullet.NetType);
				// The net sits 30 units along the bullet's up axis. For example, Dir (1,1)/√2
				// gives an angle of 45°, which is applied about back (negative z) because x > 0.
				fishNet.Transform.localPosition = bullet.Transform.localPosition + bullet.Transform.up.normalized * 30f;
				fishNet.Transform.localEulerAngles = (bullet.MoveInfo.Dir.x > 0 ? Vector3.back : Vector3.forward) * Vector3.Angle (Vector3.up, bullet.MoveInfo.Dir);
				fishNet.Play ();

				if (fish == null)
				{
					string fishName = other.name;
					Transform pTrans = other.transform;
					while (pTrans.parent)
					{
						pTrans = pTrans.parent;
						fishName = pTrans.name + "/" + fishName;
					}
					Log.Error (fishName);
				}

				// Bullets fired by other players only show the net and are recycled; only the
				// local player's bullets send RequestHitFish.
				if (fish.IsEffective && !bullet.MoveInfo.IsOtherPlayer)
				{
					//向服务器请求是否一致
					Game.Scene.GetComponent<PlayerComponent> ()
						.GetPlayerByPos (bullet.MoveInfo.StartPlayerPos).GetComponent<HandleFishComponent> ()
						.RequestHitFish (fish, bullet.MoveInfo.Id);

					fish.PlayHit ();
				}

				// 子弹回收
				bullet.RecycleBullet ();
			}
		}
	}
}
