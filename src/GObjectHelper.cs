/*
 * Extension methods keeping a static map from each GObject to the FUI attached to it. Add
 * overwrites an existing entry, Remove returns the entry and drops it, and Get returns null for
 * null, unmapped or differently typed entries.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
	public static class GObjectHelper
	{
		private static Dictionary<GObject, FUI> keyValuePairs = new Dictionary<GObject, FUI>();

		public static T Get<T>(this GObject self) where T : FUI
		{
			if (self != null && keyValuePairs.ContainsKey(self))
			{
				return keyValuePairs[self] as T;
			}

			return null;
		}

		public static void Add(this GObject self, FUI fui)
		{
			if (self != null && fui != null)
			{
				keyValuePairs[self] = fui;
			}
		}

		public static FUI Remove(this GObject self)
		{
			if (self != null)
			{
				if (keyValuePairs.ContainsKey(self))
				{
					var fui = keyValuePairs[self];
					keyValuePairs.Remove(self);
					return fui;
				}
			}

			return null;
		}

	}
}
