/*
 * Reads a config text by key from the GameConfig object in the gameconfig.unity3d bundle held by
 * the resources component. It also turns a JSON string into an object through JsonHelper.
 */
using System;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 游戏配置助手类
    /// </summary>
    public static class GameConfigHelper
    {
        /// <summary>
        /// 获取配置文本内容
        /// </summary>
        public static string GetText(string key)
        {
            try
            {
				// Any exception in this chain, including a missing resources component, is
				// rethrown below with the key as context.
				return ETModel.GameObjectHelper.Get<TextAsset>((GameObject)ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset("gameconfig.unity3d", "GameConfig"), key).text;
            }
            catch (Exception e)
            {
                throw new Exception($"load config file fail, key: {key}", e);
            }
        }

        /// <summary>
        /// 将JSON字符串反序列化为对象
        /// </summary>
        /// <typeparam name="T">目标类型</typeparam>
        /// <param name="str">JSON字符串</param>
        /// <returns>反序列化后的对象</returns>
        public static T ToObject<T>(string str)
        {
            return ETModel.JsonHelper.FromJson<T>(str);
        }
    }
}
