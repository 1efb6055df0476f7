/*
 * A thin layer over LitJson's JsonMapper for serialising and parsing.
 */
using System;
using LitJson;

namespace ETModel
{
	/// <summary>JSON through LitJson.</summary>
	public static class JsonHelper
	{
		public static string ToJson(object obj)
		{
			return JsonMapper.ToJson(obj);
		}

		public static T FromJson<T>(string str)
		{
			return JsonMapper.ToObject<T>(str);
		}

		public static object FromJson(Type type, string str)
		{
			return JsonMapper.ToObject(str, type);
		}

		/// <summary>
		/// A deep copy by JSON round trip: only what LitJson writes and reads survives.
		/// </summary>
		public static T Clone<T>(T t)
		{
			return FromJson<T>(ToJson(t));
		}
	}
}
