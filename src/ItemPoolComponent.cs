using System.Collections.Generic;

namespace ETHotfix
{
	/// <summary>
	/// The component of a pooled list item: GetFromPool hands out the one on the item's FUI (adding it
	/// the first time); DisposePool disposes every one handed out.
	/// </summary>
	public abstract class ItemPoolComponent<T> : Component where T : ItemPoolComponent<T>, new()
	{
		private static readonly List<T> items = new List<T>();

		public static T GetFromPool(Entity fui)
		{
			T item = fui.GetComponent<T>();
			if (item == null)
			{
				item = fui.AddComponent<T>();
				items.Add(item);
			}
			return item;
		}

		public static void DisposePool()
		{
			foreach (T item in items.ToArray())
			{
				item.Dispose();
			}
			items.Clear();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			items.Remove((T)this);
			base.Dispose();
		}
	}
}
