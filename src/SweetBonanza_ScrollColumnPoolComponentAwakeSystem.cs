/*
 * Awake system that passes the scroll column component to the pool component's Awake when the pool
 * component is created.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class SweetBonanza_ScrollColumnPoolComponentAwakeSystem : AwakeSystem<SweetBonanza_ScrollColumnPoolComponent, FUISweetBonanza_ScrollColumnComponent>
    {
        public override void Awake(SweetBonanza_ScrollColumnPoolComponent self, FUISweetBonanza_ScrollColumnComponent a)
        {
            self.Awake(a);
        }
    }
    
}
