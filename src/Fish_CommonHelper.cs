/*
 * Picks sprite names for coin ribbon effects.
 */
using System;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    public static class Fish_CommonHelper
    {
        public static string GetRibbonSpriteName(ECoinShowType type)
        {
            int rand;
            // An int Range excludes its upper bound, so red gives duandai_03 to duandai_05 and
            // every other type gives duandai_06 to duandai_08.
            if (type == ECoinShowType.duandai_red)
                rand = UnityEngine.Random.Range(3, 6);
            else
                rand = UnityEngine.Random.Range(6, 9);
            return "duandai_0" + rand.ToString();
        }
        public static string GetRibbon_BgSpriteName(ECoinShowType type)
        {
            return "duandai_01";
        }
    }
}
