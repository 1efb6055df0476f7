/*
 * Shows a pooled effect on a fish struck by a range bullet. Play places it on the fish's lock
 * position and starts two coroutines: one moves the effect to the fish each frame while the fish
 * stays live and visible, and the other returns the effect to FishNetComponent after 0.4 s. Reset
 * stops both coroutines, hides the effect, parks it and drops the fish reference.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FishNet_RangBulletAwakeSystem : AwakeSystem<FishNet_RangBullet, UnityEngine.GameObject>
    {
        public override void Awake(FishNet_RangBullet self, UnityEngine.GameObject a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// 范围炮子弹打到鱼获得的特效
    /// </summary>
    [HideInHierarchy]
    public class FishNet_RangBullet : Entity
    {
		UnityEngine.Transform trans;

		FishNetComponent fishNetComponent;

		private CoroutineManager coroutineManager;

		private UnityEngine.WaitForSeconds forSeconds;

		private FishPrefabManagerComponent fishPrefabManager;

        private Fish TargetFish;

		public void Awake(UnityEngine.GameObject gameObject)
		{
			GameObject = gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			trans = GameObject.transform;
            fishNetComponent = Game.Scene.GetComponent<FishNetComponent>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			// The wait object is built once and reused on every play.
			forSeconds = new UnityEngine.WaitForSeconds(0.4f);
		}

		public void Reset()
		{
			coroutineManager.StopAllCoroutines();
			GameObject.SetActive(false);
			// Parked far from view while pooled.
			trans.localPosition = UnityEngine.Vector3.one * 5000;
			TargetFish = null;
		}

		public void Play(Fish fish)
		{
            GameObject.SetActive(true);
			TargetFish = fish;
			trans.localPosition = fishPrefabManager.ConvertBulletLocalPos(TargetFish.LockPosition);
            coroutineManager.StartCoroutine(DelayRecycle());
			coroutineManager.StartCoroutine(PlayMove());
		}

        /// <summary>
        /// 跟随鱼游动
        /// </summary>
        /// <returns></returns>
        private System.Collections.IEnumerator PlayMove()
        {
            // Following stops once the fish is gone, inactive or hidden, and the effect then stays
            // where it was until it is recycled.
            while(TargetFish != null && TargetFish.IsEffective && TargetFish.IsVisible)
            {
                trans.localPosition = fishPrefabManager.ConvertBulletLocalPos(TargetFish.LockPosition);
                yield return null;
            }
        }

        private System.Collections.IEnumerator DelayRecycle()
        {
            yield return forSeconds;
            Recycle();
        }

        public void Recycle()
        {
		    fishNetComponent.RecycleFishNet(this);
        }
	}
}
