/*
 * Fills the career section of the personal details view with two virtual lists: one tab per game
 * and, below it, the record rows of the selected game. SetTabData stores each game's records in
 * record_Dic by GameId, sizes the tab list, selects the first tab and calls SetItemData for it.
 * Rows are then rendered on demand. Each row takes its label, width and gold format from
 * GameLifeInfoConfig at the same index as its record value.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class PersonalGameLifeComponentAwakeSystem : AwakeSystem<PersonalGameLifeComponent>
	{
		public override void Awake(PersonalGameLifeComponent self)
		{
			self.Awake();
		}
	}
	public class PersonalGameLifeComponent : Component
	{
		private FUIPersonalDetails main;
		private string SelectedObject;//当前选中对象
		private List<GameRecord> records;
		private Dictionary<int, List<long>> record_Dic;
		private int currentGameId;

		public void Awake()
		{
			main = GetParent<FUIPersonalDetails>();
			main.CareerTabList.SetVirtual();
			main.CareerTabList.itemRenderer = RenderViewForTab;
			
			main.CareerItemList.SetVirtual();
			main.CareerItemList.itemRenderer = RenderViewForItem;
			main.CareerTabList.onClickItem.Add((context) =>
			{
				// A click on the tab already selected does nothing. Otherwise the button gets an
				// "onChanged" event and becomes the new selection.
				if (SelectedObject != ((GButton) context.data).name)
				{
					MusicSoundComponent.Instance.PlayButtonClickSound();
					(context.data as GObject).DispatchEvent("onChanged");
					SelectedObject = ((GButton) context.data).name;
				}
			});
			records = new List<GameRecord>();
			record_Dic = new Dictionary<int, List<long>>();
		}

		public void SetTabData(List<GameRecord> records)
		{
			this.records = records;
			//填充数据
			for (int i = 0; i < records.Count; i++)
			{
				// Entries are keyed by GameId, so a repeated GameId keeps its last list, and
				// entries from earlier calls stay in the dictionary.
				record_Dic[records[i].GameId] = records[i].Records;
			}
			
			main.CareerTabList.numItems = records.Count;
			main.CareerTabList.selectedIndex = 0;
			// This needs at least one record, because both GetChildAt(0) and records[0] assume a
			// non-empty list.
			SelectedObject = main.CareerTabList.GetChildAt(0).name;
			
			SetItemData(records[0].GameId);
		}

		public void SetItemData(int gameId)
		{
			// currentGameId is set before numItems because the row renderer reads it while the
			// list refreshes.
			currentGameId = gameId;
			main.CareerItemList.numItems = record_Dic[gameId].Count;
		}

		private void RenderViewForTab(int index, GObject obj)
		{
			FUIItem_CareerTabComponent.GetFromPool(obj, this).SetData(records[index].GameId, true);
		}
		
		//设置生涯类型列表的回调
		private void RenderViewForItem(int index, GObject obj)
		{
			// The game's config arrays must be at least as long as its record list, since the same
			// index is used in all four lookups.
			FUIItem_CareerComponent.GetFromPool(obj, this).SetData(GetConfigName(currentGameId)[index], record_Dic[currentGameId][index], GetConfigWidth(currentGameId)[index], GetConfigGoldFormat(currentGameId)[index]);
		}

		//获取配置中的游戏生涯项名称
		private string[] GetConfigName(int gameId)
		{
			return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameLifeInfoConfig), gameId) as GameLifeInfoConfig).LifeList;
		}
		
		//获取配置中的游戏生涯项宽度
		private int[] GetConfigWidth(int gameId)
		{
			return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameLifeInfoConfig), gameId) as GameLifeInfoConfig).LiftWidthList;
		}
		
		//获取游戏生涯项金币格式
		private int[] GetConfigGoldFormat(int gameId)
		{
			return (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GameLifeInfoConfig), gameId) as GameLifeInfoConfig).GoldFormat;
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			ItemPoolComponent<FUIItem_CareerTabComponent>.DisposePool();
			ItemPoolComponent<FUIItem_CareerComponent>.DisposePool();
		}
	}

}
