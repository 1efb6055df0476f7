/*
 * The awake system publishes the component as the static Instance, and the update system calls
 * Update each frame. A wait stores its deadline and completion source under a rising id, and
 * Update completes every wait that is due. Cancelling a token removes its entry, so that wait
 * never completes.
 */
using System.Collections.Generic;
using System.Threading;

namespace ETModel
{
	[ObjectSystem]
	public class TimerComponentAwakeSystem : AwakeSystem<TimerComponent>
	{
		public override void Awake(TimerComponent self)
		{
			TimerComponent.Instance = self;
		}
	}

	[ObjectSystem]
	public class TimerComponentUpdateSystem : UpdateSystem<TimerComponent>
	{
		public override void Update(TimerComponent self)
		{
			self.Update();
		}
	}

	/// <summary>
	/// Waits in milliseconds of real time, checked once a frame. A cancelled wait is dropped and
	/// never resumes its awaiter.
	/// </summary>
	public class TimerComponent : Component
	{
		public static TimerComponent Instance { get; set; }

		/// <summary>
		/// Deadlines are in the milliseconds of TimeHelper.Now.
		/// </summary>
		private readonly Dictionary<long, (long time, ETTaskCompletionSource tcs)> timers = new Dictionary<long, (long, ETTaskCompletionSource)>();
		private long nextId;

		public void Update()
		{
			// With nothing pending, the clock is not read.
			if (this.timers.Count == 0)
			{
				return;
			}
			long now = TimeHelper.Now();
			// Due ids are collected first because SetResult resumes awaiters synchronously, and
			// they may add or cancel timers; changing the dictionary mid-enumeration would throw.
			List<long> due = null;
			foreach (KeyValuePair<long, (long time, ETTaskCompletionSource tcs)> pair in this.timers)
			{
				if (pair.Value.time <= now)
				{
					(due ?? (due = new List<long>())).Add(pair.Key);
				}
			}
			if (due == null)
			{
				return;
			}
			// Sorting completes due waits in creation order: if ids 5 and 3 are both due, 3
			// resumes first.
			due.Sort();
			foreach (long id in due)
			{
				// An earlier awaiter in this loop may have cancelled a later wait, so each id is
				// looked up again.
				if (this.timers.TryGetValue(id, out (long time, ETTaskCompletionSource tcs) timer))
				{
					this.timers.Remove(id);
					timer.tcs.SetResult();
				}
			}
		}

		private void Remove(long id)
		{
			this.timers.Remove(id);
		}

		public ETTask WaitTillAsync(long tillTime, CancellationToken cancellationToken)
		{
			ETTaskCompletionSource tcs = new ETTaskCompletionSource();
			// Ids start at 1 and only grow, so a new wait never takes the key of an older one.
			long id = ++this.nextId;
			this.timers[id] = (tillTime, tcs);
			// If the token is already cancelled, Register runs the callback at once, so the wait
			// is removed before it is returned and never completes.
			cancellationToken.Register(() => this.Remove(id));
			return tcs.Task;
		}

		public ETTask WaitTillAsync(long tillTime)
		{
			return this.WaitTillAsync(tillTime, CancellationToken.None);
		}

		public ETTask WaitAsync(long time, CancellationToken cancellationToken)
		{
			// The delay is relative: 500 at Now 1000 gives a deadline of 1500, met on the first
			// frame at or after it.
			return this.WaitTillAsync(TimeHelper.Now() + time, cancellationToken);
		}

		public ETTask WaitAsync(long time)
		{
			return this.WaitTillAsync(TimeHelper.Now() + time, CancellationToken.None);
		}
	}
}
