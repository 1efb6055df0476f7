/*
 * Gathers static helpers shared by the slot screens: loading effect prefabs and DragonBones data,
 * timer waits, tip text lookup, the pop animation for gold text, a list of speed levels and the
 * award acknowledgement message.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public static class SlotsHelper
    {
        public static float SlotsTimeScale { get; set; }

        public static GameObject GetEffectAsset(string prefab)
        {
            // Each call instantiates a new copy of the prefab, which stays in the scene until
            // destroyed.
            return GameObject.Instantiate(ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset("game_effect.unity3d", prefab) as GameObject);
        }

        public static async ETTask Wait(long time)
        {
            await TimerComponent.Instance.WaitAsync(time);
        }

        public static async ETTask Wait(long time,System.Threading.CancellationToken cancellation)
        {
            await TimerComponent.Instance.WaitAsync(time,cancellation);
        }
        public static async ETTask WaitUntilCancel(long time)
        {
            await TimerComponent.Instance.WaitUntilCancelAsync(time);
        }

        public static List<string> IdelStateTips = new List<string>()
        {
            GameLanguageId.Slots_Tip1,
            GameLanguageId.Slots_Tip2
        };

        public static List<string> ScrollStateTips = new List<string>()
        {
            GameLanguageId.Slots_Tip3,
            GameLanguageId.Slots_Tip4,
            GameLanguageId.Slots_Tip5,
        };

        /// <summary>
        /// Begin always gives the first idle tip. Scroll picks one of the three scroll tips at
        /// random, since the integer Range excludes its upper bound 3. Win or any other state gives
        /// an empty string.
        /// </summary>
        public static string GetTipString(E_Slots_TipState state)
        {
            switch (state)
            {
                case E_Slots_TipState.Begin:
                    return IdelStateTips[0];
                case E_Slots_TipState.Scroll:
                    return ScrollStateTips[UnityEngine.Random.Range(0,3)];
                case E_Slots_TipState.AutoNoWin:
                    return GameLanguageId.Slots_Tip6;
                case E_Slots_TipState.Win:
                    return "";
                default:
                    return "";
            }
        }


        /// <summary>
        /// An unmapped type gets a new empty data object instead of null; the map is rebuilt on
        /// every call.
        /// </summary>
        public static DragonBones.UnityDragonBonesData GetDragonBonesData(E_Slots_DragonBoneType type)
        {
            string boneName = "";
            if (GetDragornBones().TryGetValue(type, out boneName))
            {
                return (DragonBones.UnityDragonBonesData)ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset("slots/dragonbone.unity3d", boneName);
            }
            return new DragonBones.UnityDragonBonesData();
        }

        public static Dictionary<E_Slots_DragonBoneType, string> GetDragornBones()
        {
            return new Dictionary<E_Slots_DragonBoneType, string>()
            {
                [E_Slots_DragonBoneType.BigWin] = "bigwinen_Data",
                [E_Slots_DragonBoneType.SuperWin] = "superwinen_Data"
            };
        }

        /// <summary>
        /// Scales the text to 1.3 over 0.25 s, waits the same 250 ms, then scales it back to 1, so
        /// the whole pop lasts about half a second.
        /// </summary>
        public static async ETVoid PlayGoldScale(GTextField text)
        {
            text.TweenScale(new Vector2(1.3f, 1.3f), 0.25f);
            await TimerComponent.Instance.WaitAsync(250);
            text.TweenScale(new Vector2(1, 1), 0.25f);
        }

        /// <summary>
        /// Integer speed levels; SlotsHelperComponent.GetTimeScale offers a float set of 1, 1.5 and
        /// 2.
        /// </summary>
        public static List<int> GetTimeScale()
        {
            List<int> scale = new List<int>();
            scale.Add(1);
            scale.Add(2);
            scale.Add(3);

            return scale;
        }

        public static void RequestAckAward(long id)
        {
            // An id of 0 sends no acknowledgement.
            if(id != 0)
            SessionComponent.Instance.Session.Send(new C2MAP_AwardNotice_Ack() {  Id = id});
        }
    }
}
