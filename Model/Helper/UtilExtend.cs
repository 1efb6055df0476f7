using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETModel
{
	public static class UtilExtend
	{
		public static void HideAllChild(Transform parent)
		{
			foreach (Transform child in parent)
			{
				child.gameObject.SetActive(false);
			}
		}

		/// <summary>The values of a separated string: "15_30" with '_' gives [15, 30]; empty parts are skipped.</summary>
		public static List<T> ToList<T>(this string text, params char[] separators)
		{
			List<T> list = new List<T>();
			foreach (string part in text.Split(separators, StringSplitOptions.RemoveEmptyEntries))
			{
				list.Add((T)Convert.ChangeType(part, typeof(T)));
			}
			return list;
		}

		/// <summary>The direct children of a transform.</summary>
		public static List<Transform> Childs(this Transform parent)
		{
			List<Transform> children = new List<Transform>();
			foreach (Transform child in parent)
			{
				children.Add(child);
			}
			return children;
		}
	}
}
