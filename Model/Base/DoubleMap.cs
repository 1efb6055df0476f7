/*
 * Keeps two dictionaries in step, one from key to value and one from value to key. Every write
 * updates both, so each key pairs with exactly one value and each value with exactly one key.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
	/// <summary>A one-to-one map that is looked up from either side.</summary>
	public class DoubleMap<K, V>
	{
		private readonly Dictionary<K, V> kv = new Dictionary<K, V>();
		private readonly Dictionary<V, K> vk = new Dictionary<V, K>();

		/// <summary>
		/// Both lists are fresh copies, so callers may remove entries while iterating them.
		/// </summary>
		public List<K> Keys => new List<K>(this.kv.Keys);

		public List<V> Values => new List<V>(this.vk.Keys);

		public void ForEach(Action<K, V> action)
		{
			foreach (KeyValuePair<K, V> pair in this.kv)
			{
				action(pair.Key, pair.Value);
			}
		}

		public void Add(K key, V value)
		{
			// Nulls and any key or value already present are ignored, and nothing is replaced. For
			// example, Add(1,"a") followed by Add(2,"a") leaves only 1 paired with "a".
			if (key == null || value == null || this.kv.ContainsKey(key) || this.vk.ContainsKey(value))
			{
				return;
			}
			this.kv.Add(key, value);
			this.vk.Add(value, key);
		}

		public V GetValueByKey(K key)
		{
			if (key != null && this.kv.TryGetValue(key, out V value))
			{
				return value;
			}
			// A missing key gives default(V), which looks the same as a stored default for value
			// types.
			return default;
		}

		public K GetKeyByValue(V value)
		{
			if (value != null && this.vk.TryGetValue(value, out K key))
			{
				return key;
			}
			return default;
		}

		public void RemoveByKey(K key)
		{
			if (key != null && this.kv.TryGetValue(key, out V value))
			{
				this.kv.Remove(key);
				// Both directions are removed together, so the two maps stay in step.
				this.vk.Remove(value);
			}
		}

		public void RemoveByValue(V value)
		{
			if (value != null && this.vk.TryGetValue(value, out K key))
			{
				this.kv.Remove(key);
				this.vk.Remove(value);
			}
		}

		public void Clear()
		{
			this.kv.Clear();
			this.vk.Clear();
		}

		public bool ContainsKey(K key)
		{
			return key != null && this.kv.ContainsKey(key);
		}

		public bool ContainsValue(V value)
		{
			return value != null && this.vk.ContainsKey(value);
		}
	}
}
