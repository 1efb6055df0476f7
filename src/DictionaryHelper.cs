using System.Collections.Generic;

namespace ETHotfix
{
	public static class DictionaryHelper
	{
		/// <summary>The value under the key, or the type's default when the key is absent.</summary>
		public static V DictGetValue<K, V>(this Dictionary<K, V> dict, K key)
		{
			dict.TryGetValue(key, out V value);
			return value;
		}
	}
}
