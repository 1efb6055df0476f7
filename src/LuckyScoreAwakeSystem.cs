/*
 * Lets the entity factory pass the created object and score type into LuckyScore.Awake when a
 * LuckyScore is built.
 */
using UnityEngine;
using ETModel;


namespace ETHotfix
{
    /// <summary>
    /// 牛逼，666等 分数提示
    /// </summary>
    [ObjectSystem]
    public class LuckyScoreAwakeSystem : AwakeSystem<LuckyScore, GameObject, EScoreType>
    {
        public override void Awake(LuckyScore self, GameObject gameObject, EScoreType eScoreType)
        {
            self.Awake(gameObject, eScoreType);
        }
    }
}
