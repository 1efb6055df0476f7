using UnityEngine;

namespace ETModel
{
	public static class GameObjectHelper
	{
		/// <summary>
		/// What a GameObject refers to by key: a descendant of that name (or its component of type T),
		/// else the asset of that name in the bundle the GameObject was loaded from; null if neither.
		/// </summary>
		public static T Get<T>(this GameObject gameObject, string key) where T : class
		{
			foreach (Transform child in gameObject.GetComponentsInChildren<Transform>(true))
			{
				if (child.name != key || child == gameObject.transform)
				{
					continue;
				}
				if (typeof(T) == typeof(GameObject))
				{
					return child.gameObject as T;
				}
				if (child.GetComponent(typeof(T)) is T component)
				{
					return component;
				}
			}
			return AssetBundle.LoadReferencedAsset(gameObject, key) as T;
		}
	}
}
