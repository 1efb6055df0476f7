/*
 * Runs the ranking tab of the activity window: a virtual list of activity tabs, a virtual list of
 * rank rows and the player's own rank panel. Init and JumpView request the activity list.
 * SetData_ActivityList then builds the tabs and asks for the rank of the first activity. Rank
 * replies are cached in ActivityRankInfos under a "Time_Type" key and reused until their
 * LastResetTime passes the server time. A nonzero jumpType replaces the activity type in both the
 * key and the request until a tab click sends isquest true, which clears it.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using static ETHotfix.MessageOpcode;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the framework's awake, with its FUIActivity_Rank view, to
	/// Activity_RankComponent.Awake.
	/// </summary>
	[ObjectSystem]
	public class Activity_RankComponentAwakeSystem : AwakeSystem<Activity_RankComponent, FUIActivity_Rank>
	{
		public override void Awake(Activity_RankComponent self, FUIActivity_Rank a)
		{
			self.Awake(a);
		}
	}

	public class Activity_RankComponent: Component
	{
		//页面
		private FUIActivity_Rank Activity_Rank;

		//自己的组件
		private Activity_RankSelfComponent RankSelfComponent;

		//活动列表
		private List<RankActivityType> rankButtons;

		//只保存显示的item数据
		private List<M_RankItem> rankItems;

		//标题 tabdata 前缀
		private List<string> itemKey;
		/// <summary>
		/// The Time of the first activity in the list, used to find the tab to jump to.
		/// </summary>
		private string currentDayTime;
		/// <summary>
		/// Name of the selected tab object. SetData in the button component sets each tab's name to
		/// "Time_Type", so a click on the tab that is already selected is ignored.
		/// </summary>
		private string SelectedObject;
		/// <summary>
		/// A nonzero value overrides the activity type for tab selection, cache keys and requests.
		/// </summary>
		private int jumpType;

		/// <summary>
		/// Rank replies cached by "Time_Type" key.
		/// </summary>
		private Dictionary<string, MH2C_Rank_Info> ActivityRankInfos;

		public void Awake(FUIActivity_Rank rank)
		{
			this.Activity_Rank = rank;
			this.RankSelfComponent = Activity_Rank.AddComponent<Activity_RankSelfComponent, FUIActivity_RankSelf>(Activity_Rank.RankSelf);
			ActivityRankInfos = new Dictionary<string, MH2C_Rank_Info>();
			Activity_Rank.RankList.SetVirtual();
			Activity_Rank.RankTabList.SetVirtual();
			Activity_Rank.RankTabList.itemRenderer = RenderViewForButton;
			Activity_Rank.RankList.itemRenderer = RenderViewForActivity;
			rankButtons = new List<RankActivityType>();
			rankItems = new List<M_RankItem>();
			itemKey = new List<string>();
			
			// A click on a different tab dispatches "onChanged" to the tab. The button component
			// listens for that event and asks for the rank of its activity.
			Activity_Rank.RankTabList.onClickItem.Add( (EventContext context) =>
			{
				if (SelectedObject != (context.data as GButton).name)
				{
					MusicSoundComponent.Instance.PlayButtonClickSound();
					(context.data as GObject).DispatchEvent("onChanged");
					SelectedObject = (context.data as GButton).name;
				}
			});
			//帮助按钮
			Activity_Rank.Btn_Help.onClick.Add(OnClickHelpButton);
		}
		//帮助
		private void OnClickHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIActivityRankHelpComponent>().Show();
		}

		public void Init()
		{
			jumpType = 0;
			// jumpType is reset so the list opens on the first tab.
			ActivityHelper.RequestRankActivityListAsync().Coroutine();
		}
		
		public void JumpView(int type)
		{
			jumpType = type;
			ActivityHelper.RequestRankActivityListAsync().Coroutine();
		}

		public void ClearCache()
		{
			ActivityRankInfos.Clear();
		}
		//设置左边数据
		public void SetData_ActivityList(List<RankActivityType> list)
		{
			SetButtonData(list, jumpType);
			if (list.Count > 0)
			{
				// The rank request goes for the first activity even when jumpType picked another
				// tab. With a jumpType, only its Type is swapped in, and the first activity's Time
				// is kept.
				RequestActivityRank(list[0], false);
				SetActivityTopInfo(list[0]);
			}
		}
		// 请求活动排名
		public void RequestActivityRank(RankActivityType type, bool isquest)
		{
			MH2C_Rank_Info info = null;

			if (isquest)
			{
				// A user tab click ends any jump override.
				jumpType = 0;
			}
			// Example: Time "T" with Type 2 gives "T_2". If jumpType is 3, the key becomes "T_3"
			// instead.
			string selActivityKey = type.Time + "_" + type.Type.ToString();
			if(jumpType != 0)
			{
				selActivityKey = type.Time + "_" + jumpType.ToString();
			}
			//判断是否获取过该活动的排行信息

			if (ActivityRankInfos.TryGetValue(selActivityKey,out info))
			{
				// A cached reply is reused while its LastResetTime ticks are later than the server
				// UTC ticks. Otherwise the ranking is fetched again.
				if (info.LastResetTime > Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks())
				{
					SetData_ActivityRank(info, type);
				}
				else
				{
					if(jumpType != 0)
					{
						ActivityHelper.RequestRankActivityAsync(new RankActivityType() { Time = type.Time, Type = jumpType}).Coroutine();
					}
					else
					{
						ActivityHelper.RequestRankActivityAsync(type).Coroutine();
					}
				}
				return;
			}
			if(jumpType != 0)
			{
				ActivityHelper.RequestRankActivityAsync(new RankActivityType() { Time = type.Time, Type = jumpType }).Coroutine();
			}else 	
				ActivityHelper.RequestRankActivityAsync(type).Coroutine();
		}

		public void SetData_ActivityRank(MH2C_Rank_Info info,RankActivityType type)
		{
			// The key is rebuilt the same way as in RequestActivityRank, so a later request finds
			// this entry.
			string selActivityKey = type.Time + "_" + type.Type.ToString();
			if (jumpType != 0)
			{
				selActivityKey = type.Time + "_" + jumpType.ToString();
			}
			ActivityRankInfos[selActivityKey] = info;
			SetActivityRankData(info.Items.ToList());
			SetActivityTopInfo(type);
			RankSelfComponent.SetData(info);
		}

		private void SetActivityTopInfo(RankActivityType type)
		{
			string time = RankHelper.GetTimeForTitle(type.Time);
			//显示的标题
			Activity_Rank.Type.selectedIndex = type.Type - 1;
			Activity_Rank.Time.text = time + " 00:00:00 ~ " + time + " 23:59:59";
		}

		public void SetButtonData(List<RankActivityType> types,int type)
		{
			this.rankButtons = types;
			itemKey = new List<string>();
			for (int i = 0; i < types.Count; i++)
			{
				itemKey.Add(types[i].Time + "_" + types[i].Type.ToString());
			}
			// With no activities, the tab list is emptied and no tab is selected.
			if (types.Count == 0)
			{
				Activity_Rank.RankTabList.numItems = 0;
				return;
			}
			this.currentDayTime = types[0].Time;
			Activity_Rank.RankTabList.numItems = this.rankButtons.Count;
			Activity_Rank.RankTabList.scrollPane.ScrollTop();
			int index = 0;
			if (type != 0)
			{
				// IndexOf returns -1 when no tab of the first day has jumpType; the check below
				// then falls back to tab 0.
				index = itemKey.IndexOf(currentDayTime + "_" + type.ToString());
			}
			if (index < 0)
			{
				index = 0;
			}
			Activity_Rank.RankTabList.selectedIndex = index;
			SelectedObject = Activity_Rank.RankTabList.GetChildAt(index).name;			
		}


		public void SetActivityRankData(List<M_RankItem> items)
		{
			this.rankItems = CalcItem(items);
			Activity_Rank.RankList.numItems = this.rankItems.Count;
			Activity_Rank.RankList.scrollPane.ScrollTop();
		}

		/// <summary>
		/// Keeps the first five rows, then one row for each group of five ranks (indices 9, 14, 19,
		/// …), plus the last row when a partial group is left over. Example: 17 items gives count
		/// (17-5)/5 = 2, so indices 9 and 14, and the remainder 12%5 = 2 adds index 16. The result
		/// is rows 0–4, 9, 14 and 16. Lists of fewer than six items are returned as they are.
		/// </summary>
		private List<M_RankItem> CalcItem(List<M_RankItem> items)
		{
			if (items.Count < 6)
			{
				return items;
			}

			List<M_RankItem> value = new List<M_RankItem>();
			int count = (items.Count - 5) / 5;

			List<int> indexList = new List<int>();

			for (int i = 0; i < count; i++)
			{
				indexList.Add(9 + i * 5);
			}


			if ( ( items.Count - 5) % 5 != 0 )
			{
				indexList.Add(items.Count - 1);
			}

			for (int i = 0; i < items.Count; i++)
			{
				if (i < 5 || indexList.Contains(i))
				{
					value.Add(items[i]);
				}
			}

			return value;
		}

		private void RenderViewForButton(int index, GObject obj)
		{
			FUIItem_ActivityRankButtonComponent fuiItem_Activity_Rank_Button_Component = FUIItem_ActivityRankButtonComponent.GetFromPool(obj, this);
			fuiItem_Activity_Rank_Button_Component.SetData(rankButtons[index]);
		}

		private void RenderViewForActivity(int index, GObject obj)
		{
			FUIItem_ActivityRankComponent fuiItem_Activity_Rank_Component = FUIItem_ActivityRankComponent.GetFromPool(obj, this);
			// The row index is passed as the rank. The row component turns indices of 5 and above
			// back into five-rank ranges.
			fuiItem_Activity_Rank_Component.SetData(this.rankItems[index], index, Activity_Rank.RankList);
		}
		
		
		/// <summary>
		/// Writes the player's new PlayerState into every cached ranking that contains that player.
		/// The visible list is redrawn only if a state actually changed, the player is among the
		/// shown rows and the activity window is showing.
		/// </summary>
		public void RefreshRankList(M_Role_Base_Info info)
		{
			bool change = false;

			// The cached values are copied into a list before the loop walks them.
			List<MH2C_Rank_Info> tempValues = new List<MH2C_Rank_Info>();
			foreach (MH2C_Rank_Info value in ActivityRankInfos.Values)
			{
				tempValues.Add(value);
			}
			for (int i = 0; i < tempValues.Count; i++)
			{
				for (int j = 0; j < tempValues[i].Items.count; j++)
				{
					if (tempValues[i].Items[j].Player.Id == info.Id)
					{
						if (tempValues[i].Items[j].Player.PlayerState == info.PlayerState)
						{
							break;
						}
						change = true;
						tempValues[i].Items[j].Player.PlayerState = info.PlayerState;
						break;
					}
				}
			}

			for (int i = 0; i < this.rankItems.Count; i++)
			{
				if (this.rankItems[i].Player.Id == info.Id)
				{
					if(change && Game.Scene.GetComponent<FUIActivityComponent>().Window.IsShowing)
					{
						Activity_Rank.RankList.RefreshVirtualList();
						return;
					}
					break;
				}
			}
		}
		/// <summary>
		/// Clears the lists and disposes both item pools used by the virtual lists.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			SelectedObject = null;
			rankButtons.Clear();
			rankButtons = null;
			rankItems.Clear();
			rankItems = null;
			ItemPoolComponent<FUIItem_ActivityRankButtonComponent>.DisposePool();
			ItemPoolComponent<FUIItem_ActivityRankComponent>.DisposePool();
		}
	}
}
