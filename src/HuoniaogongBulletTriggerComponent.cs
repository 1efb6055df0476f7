/*
 * Applies a HuoniaogongBullet's effect to the fish it touches while it is in flight. For each
 * fish-layer contact where IsCanCommonBulletHit is false, the fish dies through its
 * BaseCommonFishComponent for the bullet's seat. The fish's Gold is then added to the score of
 * that seat's HuoniaoShowComponent. A hit does not recycle the bullet, so one flight can affect
 * many fish.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class HuoniaogongBulletTriggerComponentAwakeSystem : AwakeSystem<HuoniaogongBulletTriggerComponent>
	{
		public override void Awake (HuoniaogongBulletTriggerComponent self)
		{
			self.Awake ();
		}
	}

	public class HuoniaogongBulletTriggerComponent : Component
	{
		public static readonly int fish_layer_int = LayerMask.NameToLayer ("Fish");
		HuoniaogongBullet bullet;

		public void Awake ()
		{
			bullet = this.GetParent<HuoniaogongBullet> ();
			// The TriggerBehaviour is looked up on the bullet's root object, not in its children,
			// so it must sit on the root.
			bullet.GameObject.transform.GetComponent<TriggerBehaviour> ().action = OnTriggerEnter;
		}

		void OnTriggerEnter (Collider other)
		{
			// 火鸟子弹特效有效
			if (other.gameObject.layer == fish_layer_int && bullet.IsEffective)
			{
				Fish fish = other.GetComponentInParent<ComponentView> ().Component as Fish;
				// A fish with no Fish component behind its ComponentView is skipped.
				if (fish != null && !fish.IsCanCommonBulletHit ())
				{
					fish.BaseCommonFishComponent.DieByHuoNiaoGong (bullet.PlayerPos);
					Game.Scene.GetComponent<InGameCannonComponent> ().GetInGameCannon (bullet.PlayerPos).GetComponent<CannonShow> ().GetComponent<HuoniaoShowComponent> ().AddScore (fish.BaseCommonFishComponent.Gold);
				}
			}
		}
	}
}
