/*
 * Keeps FUIs in a stack with only the top one shown: Push hides the current top, Pop disposes the
 * top and reshows the next, and Clear disposes all.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public class FUIStackComponent: Component
	{
		private readonly Stack<FUI> uis = new Stack<FUI>();
		
		public int Count
		{
			get
			{
				return this.uis.Count;
			}
		}

		public void Push(FUI fui)
		{
			if (this.uis.Count > 0)
			{
				this.uis.Peek().Visible = false;
			}
			this.uis.Push(fui);
		}

		public void Pop()
		{
			// Throws InvalidOperationException when the stack is empty.
			this.uis.Pop().Dispose();
			if (this.uis.Count > 0)
			{
				this.uis.Peek().Visible = true;
			}
		}
		
		public void Clear()
		{
			while (this.uis.Count > 0)
			{
				this.uis.Pop().Dispose();
			}
		}
	}
}
