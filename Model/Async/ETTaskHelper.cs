/*
 * Joins a list of ETTasks into one that completes after all of them. It then rethrows the first
 * failure in list order.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
	public static class ETTaskHelper
	{
		/// <summary>Waits for every task; onEach runs as each one completes.</summary>
		public static async ETTask WaitAll(List<ETTask> tasks, Action onEach = null)
		{
			// An empty list would never count down to zero, so it returns at once.
			if (tasks.Count == 0)
			{
				return;
			}
			ETTaskCompletionSource tcs = new ETTaskCompletionSource();
			int left = tasks.Count;
			foreach (ETTask task in tasks)
			{
				task.UnsafeOnCompleted(() =>
				{
					onEach?.Invoke();
					// Each completion decrements left; the last one completes tcs. For example,
					// with 3 tasks the count runs 3 to 2 to 1 to 0.
					if (--left == 0)
					{
						tcs.SetResult();
					}
				});
			}
			await tcs.Task;
			// Failures surface only after every task has finished, and the first failed task in
			// list order decides what is thrown.
			foreach (ETTask task in tasks)
			{
				task.GetResult();
			}
		}
	}
}
