/*
 * Groups values under keys: Add creates a key's list on first use and appends to it; GetAll hands
 * that list back.
 */
using System.Collections.Generic;

namespace ETModel
{
	/// <summary>A dictionary whose keys hold lists of values.</summary>
	public class UnOrderMultiMap<T, K> : Dictionary<T, List<K>>
	{
		public void Add(T t, K k)
		{
			if (!this.TryGetValue(t, out List<K> list))
			{
				list = new List<K>();
				this[t] = list;
			}
			list.Add(k);
		}

		public List<K> GetAll(T t)
		{
			// Returns the stored list itself, so caller changes show in the map; an unknown key
			// gives null, not an empty list.
			return this.TryGetValue(t, out List<K> list) ? list : null;
		}
	}
}
