/*
 * Forwards the ET awake event for UILockSkillSelectFourBeastComponent to that component's own
 * Awake method.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class UILockSkillSelectFourBeastAwakeSystem : AwakeSystem<UILockSkillSelectFourBeastComponent>
    {
        public override void Awake(UILockSkillSelectFourBeastComponent self)
        {
            self.Awake();
        }
    }
}
