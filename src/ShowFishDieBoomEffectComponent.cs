/*
 * Plays a death-explosion effect with a sound. It skips the None type and otherwise takes an
 * effect from the scene's FishDieBoomEffectComponent pool.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix {
    [ObjectSystem]
    public class ShowFishDieBoomEffectComponentAwakeSystem : AwakeSystem<ShowFishDieBoomEffectComponent> {
        public override void Awake(ShowFishDieBoomEffectComponent self) {
            self.Awake();
        }
    }

    public class ShowFishDieBoomEffectComponent : Component {

        public void Awake() {

        }


        public void ShowEffect(Vector3 pos, EDieBoomEffectType effectType) {
            if(effectType!= EDieBoomEffectType.None) {
                CreateEffect(pos, effectType);
            }
        }

        private void CreateEffect(Vector3 pos, EDieBoomEffectType effectType) {
            FishDieBoomEffectComponent mFishDieBoomEffectComponent = Game.Scene.GetComponent<FishDieBoomEffectComponent>();
            FishDieBoomEffect effect = mFishDieBoomEffectComponent.GetEffect();
            // A null effect means the pool gave none back. In that case nothing is shown and no
            // sound plays.
            if(effect != null) {
                effect.Play(pos, effectType);
                MusicSoundComponent.Instance.PlaySound("sound_dragon_dieboom", 1f);
            }
        }

        public override void Dispose() {
            if(IsDisposed) {
                return;
            }
            base.Dispose();
        }
    }
}
