using System;
using UnityEngine;

namespace ETHotfix
{
	public static class ConfigHelper
	{
		/// <summary>The text asset named key in the config.unity3d bundle, which must be loaded.</summary>
		public static string GetText(string key)
		{
			try
			{
				return ((TextAsset)ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset("config.unity3d", key)).text;
			}
			catch (Exception e)
			{
				throw new Exception($"load config file fail, key: {key}", e);
			}
		}

		public static T ToObject<T>(string str)
		{
			return ETModel.JsonHelper.FromJson<T>(str);
		}
	}
}
