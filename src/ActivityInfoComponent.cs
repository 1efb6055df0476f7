using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The key-collecting event as the server last told it: when it ends, how many keys the player
	/// holds and which awards (row positions in CollectKeysConfig) are taken.
	/// </summary>
	public class CollectKeyInfo
	{
		public long EndTime;
		public int TotalKeyCount;
		public List<int> HaveGetIndex = new List<int>();
		/// <summary>One state a CollectKeysConfig row, worked out by CalcCollectKeyInfo.</summary>
		public List<ECollectKeyState> States = new List<ECollectKeyState>();
	}

	/// <summary>
	/// Activity state the lobby, the weal window and the game screens share. Added to Game.Scene on
	/// first use.
	/// </summary>
	public class ActivityInfoComponent : Component
	{
		private static ActivityInfoComponent instance;

		public static ActivityInfoComponent Instance
		{
			get
			{
				if (instance == null || instance.IsDisposed)
				{
					instance = Game.Scene.GetComponent<ActivityInfoComponent>() ?? Game.Scene.AddComponent<ActivityInfoComponent>();
				}
				return instance;
			}
		}

		public CollectKeyInfo CollectKeyInfo = new CollectKeyInfo();

		/// <summary>
		/// A CollectKeysConfig row's Id is the number of keys its award needs, its Gold the award.
		/// </summary>
		public static CollectKeysConfig[] GetCollectKeysConfigs()
		{
			IConfig[] configs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof (CollectKeysConfig));
			CollectKeysConfig[] rows = new CollectKeysConfig[configs.Length];
			for (int i = 0; i < configs.Length; i++)
			{
				rows[i] = (CollectKeysConfig) configs[i];
			}
			return rows;
		}

		public void CalcCollectKeyInfo()
		{
			CollectKeysConfig[] rows = GetCollectKeysConfigs();
			CollectKeyInfo.States.Clear();
			for (int i = 0; i < rows.Length; i++)
			{
				if (CollectKeyInfo.HaveGetIndex.Contains(i))
				{
					CollectKeyInfo.States.Add(ECollectKeyState.HaveGet);
				}
				else if (CollectKeyInfo.TotalKeyCount >= rows[i].Id)
				{
					CollectKeyInfo.States.Add(ECollectKeyState.CanGet);
				}
				else
				{
					CollectKeyInfo.States.Add(ECollectKeyState.CantGet);
				}
			}
		}

		/// <summary>
		/// Keys dropped in a game: counted, and the game screens told whether an award is ready.
		/// </summary>
		public void DropKey(int num)
		{
			CollectKeyInfo.TotalKeyCount += num;
			CalcCollectKeyInfo();
			Game.EventSystem.Run("DropKey", IsCollecyKeyRedDot());
		}

		/// <summary>
		/// An award is ready and the event still runs (by the server's clock, once known).
		/// </summary>
		public bool IsCollecyKeyRedDot()
		{
			HeartBeatComponent heartBeat = Game.Scene.GetComponent<HeartBeatComponent>();
			if (heartBeat != null && CollectKeyInfo.EndTime <= heartBeat.GetSeverUtcTicks())
			{
				return false;
			}
			return CollectKeyInfo.States.Contains(ECollectKeyState.CanGet);
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			CollectKeyInfo = new CollectKeyInfo();
		}
	}
}
