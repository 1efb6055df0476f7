/*
 * Delays a big fish award effect by half a second on the owning player's object, then passes it to
 * the AwardEffectComponent of the cannon at that player's seat. The component is looked up on
 * first use and cached after that.
 */
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class ZhuanpanEffectComponentAwakeSystem : AwakeSystem<ZhuanpanEffectComponent>
    {
        public override void Awake(ZhuanpanEffectComponent self)
        {
            self.Awake();
        }
    }

    public class ZhuanpanEffectComponent : Component
    {
        Player player;
        ETModel.CoroutineManager coroutineManager;
        AwardEffectComponent component;

        public void Awake()
        {
            // The parent must be a Player; its seat picks the cannon later.
            player = GetParent<Player>();
            coroutineManager = GameObject.AddComponent<ETModel.CoroutineManager>();
        }

        public void ShowZhuanPanEffect(InfoGetBigFishEffect getBigFishEffect)
        {
            coroutineManager.StartCoroutine(ShowGetBigFishEffect(getBigFishEffect));
        }

        private IEnumerator ShowGetBigFishEffect(InfoGetBigFishEffect getBigFishEffect)
        {
            yield return new WaitForSeconds(0.5f);
            // Lookup waits until the first effect, so the cannon only has to exist 0.5 s after the
            // first call, not at Awake.
            if(component==null)
            {
                component = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<AwardEffectComponent>();
            }
            component.ShowEffect(getBigFishEffect);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Clears the cached component and stops every pending coroutine started here, so
            // queued effects that have not yet fired are dropped.
            base.Dispose();
            component = null;
            coroutineManager.StopAllCoroutines();           
        }
    }
}
