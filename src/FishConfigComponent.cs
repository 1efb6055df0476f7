/*
 * Builds lookup tables from game config once at Awake. The current room type selects which cannon
 * rate table is read: normal, VIP or rich, or otherwise new-player. Each row maps a cannon score
 * to a cannon id and to its unlock requirements. Cannon info is also indexed by id, and coin spawn
 * layouts by config id. The getters fall back to the lowest score or to cannon id 0 when a key is
 * missing.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishConfigComponentAwakeSystem : AwakeSystem<FishConfigComponent>
	{
		public override void Awake(FishConfigComponent self)
		{
			self.Awake();
		}
	}

	public class FishConfigComponent : Component
	{
		/// <summary>
		/// Maps cannon score to cannon id. The id is already chosen between the two id columns when
		/// the table is built.
		/// </summary>
		private readonly Dictionary<int, int> cannonScoreDic = new Dictionary<int, int>();
		/// <summary>
		/// Maps cannon score to unlock requirements. Normal and VIP/rich rows fill the VIP level
		/// and bind limit; new-player rows fill only the level.
		/// </summary>
		private readonly Dictionary<int, FishRateUnLockInfo> cannonRateInfoDic = new Dictionary<int, FishRateUnLockInfo>();
		public Dictionary<int, FishCannonInfo> infoCannonDict = new Dictionary<int, FishCannonInfo>();
		public Dictionary<int, CreateCoinInfo> coinDic = new Dictionary<int, CreateCoinInfo>();

		public void Awake()
		{
			if (RoomHelper.CurrentRoomType == ERoomType.Normal)
			{
				foreach (var item in Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishCannonRateInfo)))
				{
					FishCannonRateInfo info = item as FishCannonRateInfo;
					// Dictionary.Add throws on a duplicate cannonScore, so each score may appear
					// only once in the chosen table.
					cannonScoreDic.Add(info.cannonScore, GetCannonId(info.cannonId, info.cannonId_lw));
					cannonRateInfoDic.Add(info.cannonScore, new FishRateUnLockInfo() { UnLockVipLv = info.UnlockVipLv, BindLimit = info.BindLimit });
				}
			}
			else if (RoomHelper.CurrentRoomType == ERoomType.Vip || RoomHelper.CurrentRoomType == ERoomType.Rich)
			{
				foreach (var item in Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishCannonVipRateInfo)))
				{
					FishCannonVipRateInfo info = item as FishCannonVipRateInfo;
					cannonScoreDic.Add(info.cannonScore, GetCannonId(info.cannonId, info.cannonId_lw));
					cannonRateInfoDic.Add(info.cannonScore, new FishRateUnLockInfo() { UnLockVipLv = info.UnlockVipLv, BindLimit = info.BindLimit });
				}
			}
			else
			{
				foreach (var item in Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishCannonNewPlayerRateInfo)))
				{
					FishCannonNewPlayerRateInfo info = item as FishCannonNewPlayerRateInfo;
					cannonScoreDic.Add(info.cannonScore, GetCannonId(info.cannonId, info.cannonId_lw));
					cannonRateInfoDic.Add(info.cannonScore, new FishRateUnLockInfo() { UnLockLv = info.UnlockLv });
				}
			}

			// 炮台信息
			var Fishinfo = Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishCannonInfo));
			for (int i = 0; i < Fishinfo.Length; i++)
			{
				// Keyed by the config Id cast to int, which GetCannonInfo and its key-0 fallback
				// rely on.
				infoCannonDict.Add((int)Fishinfo[i].Id, Fishinfo[i] as FishCannonInfo);
			}

			InitCreateCoinInfo();
		}

		private void InitCreateCoinInfo()
		{
			foreach (var item in Game.Scene.GetComponent<GameConfigComponent>().GetAll(typeof(FishCreateCoinConfig)))
			{
				FishCreateCoinConfig config = item as FishCreateCoinConfig;
				CreateCoinInfo info = new CreateCoinInfo();
				info.Time = config.Time;
				for (int i = 0; i < config.OffsetX.Length; i++)
				{
					// Each offset string is split on '_' into ints. X and Y lists are appended in
					// step, so index i of both belongs to the same group.
					info.OffsetX.Add(config.OffsetX[i].ToList<int>(new char[] { '_' }));
					info.OffsetY.Add(config.OffsetY[i].ToList<int>(new char[] { '_' }));
				}
				coinDic.Add((int)config.Id, info);
			}
		}

		public CreateCoinInfo GetCreateCoinInfo(int coinNum)
		{
			CreateCoinInfo info;
			if (coinDic.TryGetValue(coinNum, out info))
			{
				return info;
			}
			// Returns null when no layout exists for that coin count, so callers must check the
			// result.
			return null;
		}

		public int GetCannonId(int cannonId, int cannonId_lw)
		{
			int _cannonId;
			// 横屏拉伸模式
			if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGameContainHw)
			{
				_cannonId = cannonId_lw;
			}
			else
			{
				_cannonId = cannonId;
			}

			return _cannonId;
		}
		public int GetCannonId(int cannonScore)
		{
			int cannonId;
			if (cannonScoreDic.TryGetValue(cannonScore, out cannonId))
			{
				return cannonId;
			}

			// An unknown score falls back to the id of the lowest score; for example, with scores
			// {1, 10, 100}, querying 5 returns the id for 1. Min throws on an empty table.
			return cannonScoreDic[cannonScoreDic.Keys.Min()];
		}


		public FishCannonInfo GetCannonInfo(int cannonid)
		{
			FishCannonInfo info;
			if (infoCannonDict.TryGetValue(cannonid, out info))
			{
				return info;
			}
			// An unknown id falls back to the entry with key 0.
			return infoCannonDict[0];
		}

		public FishCannonInfo GetCannonInfoByScore(int cannonScore)
		{
			return GetCannonInfo(GetCannonId(cannonScore));
		}

		public int GetMinCannonRate()
		{
			// Min throws InvalidOperationException when no rates were loaded.
			return cannonRateInfoDic.Keys.Min();
		}

		public Dictionary<int, FishRateUnLockInfo> GetCannonRateInfoDic()
		{
			// Returns the live dictionary rather than a copy, so changes by callers alter this
			// component's table.
			return cannonRateInfoDic;
		}

		public FishRateUnLockInfo GetUnLockNeedLv(int cannonScore)
		{
			// Unlike GetCannonId, this has no fallback: an unknown score throws
			// KeyNotFoundException.
			return cannonRateInfoDic[cannonScore];
		}

		public List<int> GetCannonRateInfoList()
		{
			List<int> list = new List<int>();
			// The list follows dictionary enumeration order, not sorted score order.
			foreach (var item in cannonRateInfoDic)
			{
				list.Add(item.Key);
			}
			return list;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			cannonScoreDic.Clear();
			infoCannonDict.Clear();
		}
	}

	public class CreateCoinInfo
	{
		public int Time;
		public List<List<int>> OffsetX;
		public List<List<int>> OffsetY;
		public CreateCoinInfo()
		{
			OffsetX = new List<List<int>>();
			OffsetY = new List<List<int>>();
		}
	}

	public class FishRateUnLockInfo
	{
		public int UnLockLv;
		public int UnLockVipLv;
		public int BindLimit;
		public FishRateUnLockInfo()
		{
			UnLockLv = 0;
			UnLockVipLv = 0;
			BindLimit = 0;
		}
	}

}
