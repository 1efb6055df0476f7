/*
 * Static lobby helpers: a cached game list filled by M2C_Game_StateHandler after RequestGameList,
 * a fixed set of new-player game names, and loading of room effects and spine data from asset
 * bundles.
 */
using System.Collections.Generic;
using Spine.Unity;
using ETModel;
using UnityEngine;

namespace ETHotfix
{

    public static class LobbyHelper
    {

        /// <summary>
        /// Null until the first game state reply arrives.
        /// </summary>
        public static IList<M_Game_State> GameList { get; set; }

        public static long FreeGoldCount = 50000;

        public static bool GetIsNewPlayerGame(string gameName)
        {
            // An exact, case-sensitive match against six game names.
            if (gameName == "Slots_DFDC_2" || gameName == "Fish_BNCF" || gameName == "Slots_WL" || gameName == "Slots_FFF" || gameName == "Fish_Hw" || gameName == "Slots_Zeus")
            {
                return true;
            }
            return false;
        }

        public static void RequestGameList()
        {
            SessionComponent.Instance.Session.Send(new C2G_Game_State());
        }

        public static GameObject GetEffectAsset(string prefab)
        {
            // The asset name is the lowercased prefab plus "_room_fx", e.g. "Fish_BNCF" gives
            // "fish_bncf_room_fx"; returns an instantiated copy, or null when the asset is
            // missing.
            if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset("lobby_effect.unity3d", $"{prefab.ToLower()}_room_fx", out UnityEngine.Object eff))
            {
                return UnityEngine.Object.Instantiate(eff) as GameObject;
            }
            return null;
        }

        public static SkeletonDataAsset GetSpineEffectAsset(string prefab)
        {
            // The name is "jt_", then the lowercased prefab, then "_SkeletonData"; returns a copy,
            // or null when the asset is missing.
            if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset("lobby_spine.unity3d", $"jt_{prefab.ToLower()}_SkeletonData", out UnityEngine.Object eff))
            {
                return UnityEngine.Object.Instantiate(eff) as SkeletonDataAsset;
            }
            return null;
        }

        public static float LastListPreX = 0;

    }
}
