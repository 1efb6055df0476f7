/*
 * Shows the list of cannon rates the player can pick from and keeps it in step with the player's
 * current rate. Awake loads the panel and config, then SetData builds one CannonRateItem per
 * configured rate, keyed by rate in cannonRateItems. OnShow marks the player's current rate,
 * scrolls the list to it, masks fish input, and positions the list beside the player's seat a
 * frame later. OnHide unmasks input. AddCannon and SubtractCannon step the player's rate one entry
 * along the ordered rate list without opening the panel.
 */
using UnityEngine;
using ETModel;
using System.Collections.Generic;
using System;


namespace ETHotfix
{
	[ObjectSystem]
	public class CannonRateSelectComponentAwakeSystem : AwakeSystem<CannonRateSelectComponent>
	{
		public override void Awake(CannonRateSelectComponent self)
		{
			self.Awake();
		}
	}

	[HideInHierarchy]
	public  class CannonRateSelectComponent : Component
	{
		private Transform grid;
		private GameObject itemPrefab;
		private GameObject block;
		private CannonRateItem itemSelected;
		private Transform child;
		private Dictionary<int, CannonRateItem> cannonRateItems;
		private GameObject pos_1_bn;
		private GameObject pos_1_newcommon;
		private GameObject pos_2_bn;
		private GameObject pos_2_newcommon;
		private GameObject pos_1_sss;
		private GameObject pos_2_sss;
		private Dictionary<int, FishRateUnLockInfo> cannonRateInfo_Dic;
		private List<int> cannonRateInfo_list;
		private UIPanel panel;
		private GameSceneComponent GameSceneComponent;
		public CoroutineManager CoroutineManager { get; private set; }
		private int SelectIndex;
		public void Awake()
		{
			var cannonRateViewPre = ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishCannonRateViewBundleName, "ui_cannon_rate_select") as GameObject;
			GameObject = UnityEngine.Object.Instantiate(cannonRateViewPre);
			GameObject.AddComponent<ComponentView>().Component = this;

			GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.CannonRateSelect;

			// Hides the panel straight after instantiation so it starts closed. It only touches
			// GameObject and the input component, so it is safe before the other fields are set.
			OnHide();
			CoroutineManager = GameObject.AddComponent<CoroutineManager>();
			itemPrefab = ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishCannonRateItemBundleName, "cannon_rate_item") as GameObject;
			child = GameObject.transform.Find("child").transform;
			GameSceneComponent = Game.Scene.GetComponent<GameSceneComponent>();
			panel = child.Find("Scroll View").GetComponent<UIPanel>();
			panel.sortingOrder = FishSortOrder.CannonRateSelect + 1;
			grid = child.Find("Scroll View/grid").transform;
			block = child.Find("block").gameObject;
			pos_1_bn = GameObject.transform.Find("pos_1_bn").gameObject;
			pos_1_newcommon = GameObject.transform.Find("pos_1_newcommon").gameObject;
			pos_2_bn = GameObject.transform.Find("pos_2_bn").gameObject;
			pos_2_newcommon = GameObject.transform.Find("pos_2_newcommon").gameObject;
			pos_1_sss = GameObject.transform.Find("pos_1_sss").gameObject;
			pos_2_sss = GameObject.transform.Find("pos_2_sss").gameObject;
			// Clicking the block area closes the picker.
			ExtUIEventListener.Get(block).onClick = (obj) =>
			{
				OnHide();
			};
			cannonRateInfo_Dic = Game.Scene.GetComponent<FishConfigComponent>().GetCannonRateInfoDic();
			cannonRateInfo_list = Game.Scene.GetComponent<FishConfigComponent>().GetCannonRateInfoList();
			SetData();
		}

		/// <summary>
		/// Scans from the end and returns the list index of the score. An unknown score falls back
		/// to index 0. With rates [10, 20, 50], score 20 gives 1, and score 30 gives 0.
		/// </summary>
		private int GetIndex(int score)
		{
			for (int i = cannonRateInfo_list.Count - 1; i >= 0; i--)
			{
				if (cannonRateInfo_list[i] == score)
				{
					return i;
				}
			}
			return 0;
		}

		/// <summary>
		/// The score must be a key of cannonRateInfo_Dic, or the indexer throws. Level rooms check
		/// only UnLockLv. Other rooms apply the same bind-then-VIP rule as
		/// CannonRateItem.SetData_VipLv and show the matching tip when refusing.
		/// </summary>
		private bool IsCanSwitchScore(int score)
		{
			FishRateUnLockInfo fishRateUnLockInfo = cannonRateInfo_Dic[score];
            if (RoomHelper.CurrentRoomType == RoomType.Lv)
            {
				if(fishRateUnLockInfo.UnLockLv > LvUpHelper.GetPlayerLv())
                {
					FUITipComponent.Instance.ShowView(TipLanguageId.FishLvLockTip(fishRateUnLockInfo.UnLockLv.ToString()));
					return false;
				}
            }
            else
            {
				if(VIPHelper.GetVipLv() == 0)
                {
                    if (fishRateUnLockInfo.BindLimit > UserInfoComponent.Instance.BindState)
                    {
						Game.EventSystem.Run("ShowView_BindAward");
						FUITipComponent.Instance.ShowView(TipLanguageId.Tip_BindorUpVipUnLock);
						return false;
					}
					if (fishRateUnLockInfo.UnLockVipLv > VIPHelper.GetVipLv())
					{
						FUITipComponent.Instance.ShowView(TipLanguageId.FishVipLockTip(PersonalLanguageId.GetPlayerVipLv(fishRateUnLockInfo.UnLockVipLv)));
						return false;
					}
				}else if (fishRateUnLockInfo.UnLockVipLv > VIPHelper.GetVipLv())
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.FishVipLockTip(PersonalLanguageId.GetPlayerVipLv(fishRateUnLockInfo.UnLockVipLv)));
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Stops at the last entry. It only switches if IsCanSwitchScore allows the next rate. With
		/// [10, 20, 50] and current 20, it tries 50.
		/// </summary>
		public void AddCannon()
		{
			int score = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.CurCannonScore;
			int index = GetIndex(score);
			if (index == cannonRateInfo_list.Count - 1)
			{
				return;
			}
			int newScore = cannonRateInfo_list[index + 1];
			if (IsCanSwitchScore(newScore))
			{
				Game.Scene.GetComponent<PlayerComponent>().Self.SetCannonRate(newScore);
			}
		}

		/// <summary>
		/// Steps down one entry with no unlock check, and stops at index 0.
		/// </summary>
		public void SubtractCannon()
		{
			int score = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.CurCannonScore;
			int index = GetIndex(score);
			if (index == 0)
			{
				return;
			}
			int newScore = cannonRateInfo_list[index - 1];
			Game.Scene.GetComponent<PlayerComponent>().Self.SetCannonRate(newScore);
		}

		/// <summary>
		/// Walks the list from the end, so the last configured rate is instantiated first under the
		/// grid. Every item starts unselected.
		/// </summary>
		private void SetData()
		{
			cannonRateItems = new Dictionary<int, CannonRateItem>();
			for (int i = cannonRateInfo_list.Count - 1; i >= 0; i--)
			{
				GameObject item = UnityEngine.Object.Instantiate(itemPrefab, grid);
				CannonRateItem cannonRateItem = ComponentFactory.CreateWithParent<CannonRateItem, GameObject>(this, item, false);
				if (RoomHelper.CurrentRoomType == RoomType.Lv)
				{
					cannonRateItem.SetData_Lv(false, cannonRateInfo_list[i], cannonRateInfo_Dic[cannonRateInfo_list[i]]);
				}else
                {
					cannonRateItem.SetData_VipLv(false, cannonRateInfo_list[i], cannonRateInfo_Dic[cannonRateInfo_list[i]]);
				}
				cannonRateItems[cannonRateInfo_list[i]] = cannonRateItem;
			}

		}

		/// <summary>
		/// The child container is hidden here and only shown by SetPos after one frame, once it has
		/// been moved to the seat-specific anchor.
		/// </summary>
		public void OnShow()
		{
			SetSelect(Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.CurCannonScore);
			SetSelectIndex();
			FishInputComponent InputComponent = Game.Scene.GetComponent<FishInputComponent>();
			if (InputComponent != null)
			{
				InputComponent.InputMask = true;
			}
			child.gameObject.SetActive(false);
			GameObject.SetActive(true);
			CoroutineManager.StartCoroutine(SetPos());
		}
		/// <summary>
		/// Turns the selected list index into a scroll position. The panel's y position and
		/// clipOffset y move by the same amount in opposite directions, so their sum stays fixed.
		/// In "Fish_Hw_Game", rows are 45 apart. With 20 rates and index 10, the index becomes 8,
		/// the y position -455 and the clipOffset 428. An index above Count-4 is clamped to
		/// Count-5. Other scenes use 44-unit rows, clamp above Count-7 to Count-8, and shift that
		/// clamped case by 6.
		/// </summary>
		private void SetSelectIndex()
        {
			if (GameSceneComponent.CurrentGameScene == "Fish_Hw_Game")
            {
				if (SelectIndex > cannonRateInfo_list.Count - 4)
				{
					SelectIndex = cannonRateInfo_list.Count - 5;
					panel.transform.localPosition = new Vector3(0f, -95f - SelectIndex * 45);
					panel.clipOffset = new Vector2(0f, 68f + SelectIndex * 45);
					return;
				}

				if (SelectIndex > 2)
				{
					SelectIndex -= 2; ;
				}
				else
				{
					SelectIndex = 0;
				}
				panel.transform.localPosition = new Vector3(0f, -95f - SelectIndex * 45);
				panel.clipOffset = new Vector2(0f, 68f + SelectIndex * 45);
			}
            else
            {
				if (SelectIndex > cannonRateInfo_list.Count - 7)
				{
					SelectIndex = cannonRateInfo_list.Count - 8;
					panel.transform.localPosition = new Vector3(0f, -79f - SelectIndex * 44f + 6f);
					panel.clipOffset = new Vector2(0f, 73.6f + SelectIndex * 44 - 6f);
					return;
				}

				if (SelectIndex > 2)
				{
					SelectIndex -= 2; ;
				}
				else
				{
					SelectIndex = 0;
				}
				panel.transform.localPosition = new Vector3(0f, -79f - SelectIndex * 44f);
				panel.clipOffset = new Vector2(0f, 73.6f + SelectIndex * 44);
			}
		}

		/// <summary>
		/// Seats left_up and right_up use the pos_1 anchors and all other seats use pos_2.
		/// isNewBridGame picks between the newcommon and sss variants.
		/// </summary>
		public System.Collections.IEnumerator SetPos()
		{
			yield return null;
			child.gameObject.SetActive(true);
			EPlayerPosition selfPlayerPosition = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
			if (selfPlayerPosition == EPlayerPosition.left_up || selfPlayerPosition == EPlayerPosition.right_up)
			{
                if (GameSceneComponent.isNewBridGame)
                {
					child.localPosition = pos_1_newcommon.transform.localPosition;
				}
                else
                {
					child.localPosition = pos_1_sss.transform.localPosition;
				}
			}
			else
			{
				if (GameSceneComponent.isNewBridGame)
				{
					child.localPosition = pos_2_newcommon.transform.localPosition;
				}
				else
				{
					child.localPosition = pos_2_sss.transform.localPosition;
				}
			}
		}

		/// <summary>
		/// The score must be a key in cannonRateItems whenever the list is non-empty. Every item is
		/// redrawn with its selected flag, and SelectIndex records the list index for
		/// SetSelectIndex. Afterwards every other item is reset to the unselected look.
		/// </summary>
		public void SetSelect(int score)
		{
			if (cannonRateInfo_list.Count > 0)
			{
				itemSelected = cannonRateItems[score];
				for (int i = cannonRateInfo_list.Count - 1; i >= 0; i--)
				{
					int rate = cannonRateInfo_list[i];
					CannonRateItem item = cannonRateItems[rate];
					bool isSelected = rate == score;
                    if (isSelected)
                    {
						SelectIndex = i;
                    }
					if (RoomHelper.CurrentRoomType == RoomType.Lv)
					{
						item.SetData_Lv(isSelected, rate, cannonRateInfo_Dic[rate]);
					}
					else
					{
						item.SetData_VipLv(isSelected, rate, cannonRateInfo_Dic[rate]);
					}
				}
			}
			foreach (var pair in cannonRateItems)
			{
				if (pair.Key == score)
				{
					continue;
				}
				pair.Value.ResetItem();
			}
		}

		/// <summary>
		/// Acts only while the panel is active, so repeated calls clear the input mask once and do
		/// nothing more.
		/// </summary>
		public void OnHide()
		{
			if (GameObject.activeSelf)
			{
				FishInputComponent InputComponent = Game.Scene.GetComponent<FishInputComponent>();
				if (InputComponent != null)
				{
					InputComponent.InputMask = false;
				}
				GameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Relies on itemSelected already being set by SetSelect in OnShow. Items can only be
		/// clicked after the panel has been shown.
		/// </summary>
		public void SelectItem(CannonRateItem item)
		{
			itemSelected.ResetItem();
			itemSelected = item;
		}

		/// <summary>
		/// Disposes every item, then clears and nulls the rate config and item map before the base
		/// dispose.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			foreach (var tableView in cannonRateItems.Values)
			{
				tableView.Dispose();
			}
			cannonRateInfo_Dic.Clear();
			cannonRateInfo_Dic = null;
			cannonRateInfo_list.Clear();
			cannonRateInfo_list = null;
			cannonRateItems.Clear();
			cannonRateItems = null;
			base.Dispose();
			itemPrefab = null;
			itemSelected = null;
		}
	}

}
