/*
 * Reads the loading-screen tip and background configs for a scene id. Tip configs keep their scene
 * lists as '|'-separated text. Background configs map one scene id to a '|'-separated list of item
 * names.
 */
using System;
using System.Collections.Generic;
using ETModel;
using ETModel.Module_Game.Const;
using ETModel.Module_Game.HallConfig;
using UnityEngine;

namespace ETHotfix
{
    public static class GameLoadHelper
    {
        public static string CommonTip = "CommonTip";

        public static List<string> GetTipByGameScene(string sceneType)
        {
            List<string> res = new List<string>();
            var configs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(LoadingTipConfig));
            for (int i = 0; i < configs.Length; i++)
            {
                // A tip matches when its split scene list holds the exact scene id, so "A|B"
                // matches "A" and "B". It also matches when its SceneType is "CommonTip", which
                // applies to every scene.
                if (GetSceneList((configs[i] as LoadingTipConfig).SceneType).Contains(sceneType)
                || (configs[i] as LoadingTipConfig).SceneType == CommonTip)
                {
                    // The config Id is converted to int because the language lookup keys tips by
                    // integer.
                    var id = Convert.ToInt32((configs[i] as LoadingTipConfig).Id);
                    res.Add(LanguageComponent.Instance.GetLoadingTipContentString(id));
                }
            }
            return res;
        }

        public static List<string> GetSceneList(string sceneType)
        {
            return new List<string>(sceneType.Split('|'));
        }

        public static List<string> GetBgByGameScene(string sceneType)
        {
            List<string> res = new List<string>();
            var configs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GameLoadBgConfig));
            for (int i = 0; i < configs.Length; i++)
            {
                // The first config whose sceneType is exactly equal wins; no match returns an
                // empty list.
                if ((configs[i] as GameLoadBgConfig).sceneType == sceneType)
                {
                    res = GetBgList((configs[i] as GameLoadBgConfig).bgName);
                    break;
                }
            }
            return res;
        }

        public static List<string> GetBgList(string names)
        {
            return new List<string>(names.Split('|'));
        }
    }
}
