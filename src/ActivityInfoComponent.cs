using System.Collections.Generic;

namespace ETHotfix
{
	/// <summary>
	/// The collect-key event as the lobby and the games see it: its end time (server UTC ticks), the keys
	/// collected so far and the awards already taken (their CollectKeysConfig ids). An award is ready
	/// when the keys reach its id and it is not taken.
	/// </summary>
	public class CollectKeyInfo
	{
		public long EndTime;
		public int TotalKeyCount;
		public List<int> HaveGetIndex = new List<int>();
		public readonly Dictionary<long, ECollectKeyState> States = new Dictionary<long, ECollectKeyState>();
	}

	public class ActivityInfoComponent : Component
	{
		private static ActivityInfoComponent instance;

		/// <summary>Made on first use; it keeps what the lobby and the key drops report.</summary>
		public static ActivityInfoComponent Instance
		{
			get
			{
				if (instance == null || instance.IsDisposed)
				{
					instance = ComponentFactory.Create<ActivityInfoComponent>();
				}
				return instance;
			}
		}

		public CollectKeyInfo CollectKeyInfo { get; } = new CollectKeyInfo();

		/// <summary>Works out each award's state from the keys and the awards taken.</summary>
		public void CalcCollectKeyInfo()
		{
			CollectKeyInfo.States.Clear();
			foreach (IConfig config in Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(CollectKeysConfig)))
			{
				ECollectKeyState state;
				if (CollectKeyInfo.HaveGetIndex.Contains((int) config.Id))
				{
					state = ECollectKeyState.HaveGet;
				}
				else
				{
					state = CollectKeyInfo.TotalKeyCount >= config.Id ? ECollectKeyState.CanGet : ECollectKeyState.CantGet;
				}
				CollectKeyInfo.States[config.Id] = state;
			}
		}

		/// <summary>Counts keys dropped in a game.</summary>
		public void DropKey(int num)
		{
			CollectKeyInfo.TotalKeyCount += num;
			CalcCollectKeyInfo();
		}

		/// <summary>True while the event runs and an award is ready.</summary>
		public bool IsCollecyKeyRedDot()
		{
			HeartBeatComponent heartBeat = Game.Scene.GetComponent<HeartBeatComponent>();
			if (heartBeat != null && CollectKeyInfo.EndTime <= heartBeat.GetSeverUtcTicks())
			{
				return false;
			}
			return CollectKeyInfo.States.ContainsValue(ECollectKeyState.CanGet);
		}
	}
}
