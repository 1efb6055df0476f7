/*
 * Builds one selectable cannon-rate entry in a rate picker, created and parented by
 * CannonRateSelectComponent. Awake wires the item to its prefab's sprite, labels and lock overlay.
 * SetData_Lv or SetData_VipLv then decides whether the rate is locked and draws the locked,
 * selected or plain look. A click either explains how to unlock the rate or selects it. Selecting
 * asks the parent to reset the previously selected item and pushes the rate to the local player.
 * In the "Fish_Hw_Game" scene, selection swaps between two labels instead of recolouring one.
 */
using UnityEngine;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class CannonRateItemAwakeSystem : AwakeSystem<CannonRateItem, GameObject>
	{
		public override void Awake(CannonRateItem self, GameObject gameObject)
		{
			self.Awake(gameObject);
		}
	}

	[HideInHierarchy]
	public  class CannonRateItem : Entity
	{
		private UISprite bg;
		private UILabel label;
		private UILabel label_select;
		private bool isSelect;
		private CannonRateSelectComponent rateSelect;
		private int cannonRate;
		private GameObject lockObj;
		private bool isLock;
		private FishRateUnLockInfo unLockInfo;
		/// <summary>
		/// Must run before any SetData call, because those methods write to the labels, sprite and
		/// lock object found here.
		/// </summary>
		public void Awake(GameObject gameObject)
		{
			GameObject = gameObject;
			GameObject.transform.localScale = Vector3.one;
			GameObject.AddComponent<ComponentView>().Component = this;
			bg = GameObject.GetComponent<UISprite>();
			label = GameObject.transform.Find("Label").GetComponent<UILabel>();
            // "Label_1" is optional, so label_select stays null on prefabs without it. The SetData
            // methods null-check it before setting its text.
            if (GameObject.transform.Find("Label_1") != null)
            {
				label_select = GameObject.transform.Find("Label_1").GetComponent<UILabel>();
			}
			ExtUIEventListener.Get(bg.gameObject).onClick = OnClickBg;
			rateSelect = GetParent<CannonRateSelectComponent>();
			lockObj = GameObject.transform.Find("Lock").gameObject;
			// Clicks on the lock overlay's "Sprite" child also reach OnClickBg. A locked item,
			// whose background is disabled, still responds with an unlock tip.
			ExtUIEventListener.Get(lockObj.transform.Find("Sprite").gameObject).onClick = OnClickBg;
		}

		/// <summary>
		/// Tip priority while locked: any level requirement wins first. Next, a player with VIP
		/// level 0 and BindState 0 is sent to the bind-award view. Otherwise the required VIP level
		/// is shown. The unlocked path closes the picker first, so even re-clicking the current
		/// rate dismisses it.
		/// </summary>
		private void OnClickBg(GameObject obj)
		{
			if (isLock)
			{
				if (unLockInfo.UnLockLv > 0)
				{
					FUITipComponent.Instance.ShowView(TipLanguageId.FishLvLockTip(unLockInfo.UnLockLv.ToString()));
					return;
				}

				if (VIPHelper.GetVipLv() == 0)
				{
					if (UserInfoComponent.Instance.BindState == 0)
					{
						Game.EventSystem.Run("ShowView_BindAward");
						FUITipComponent.Instance.ShowView(TipLanguageId.Tip_BindorUpVipUnLock);
						return;
					}
					FUITipComponent.Instance.ShowView(TipLanguageId.FishVipLockTip(PersonalLanguageId.GetPlayerVipLv(unLockInfo.UnLockVipLv)));
					return;
				}

				FUITipComponent.Instance.ShowView(TipLanguageId.FishVipLockTip(PersonalLanguageId.GetPlayerVipLv(unLockInfo.UnLockVipLv)));
				return;
			}
			rateSelect.OnHide();
			if (isSelect)
			{
				return;
			}
			// The parent resets the old selection before this item takes the selected look, so
			// only one item shows as selected.
			rateSelect.SelectItem(this);
			isSelect = true;
			label.color = Color.white;
			bg.spriteName = "buniao_btn_08";
			if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
				label.gameObject.SetActive(false);
				label_select.gameObject.SetActive(true);
			}
			Game.Scene.GetComponent<PlayerComponent>().Self.SetCannonRate(cannonRate);
		}

		/// <summary>
		/// Restores the unselected look. It is called by the parent on every item except the chosen
		/// one.
		/// </summary>
		public void ResetItem()
		{
			isSelect = false;
			if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
			{
				label.color = new Color(128f / 255, 89f / 255, 1f);
			}
			else
			{
				label.gameObject.SetActive(true);
				label_select.gameObject.SetActive(false);
			}
			bg.spriteName = "buniao_btn_09";
		}

		/// <summary>
		/// For VIP level 0, both the bind limit and the VIP requirement lock the rate. For example,
		/// BindLimit 1 with BindState 0 locks it even if UnLockVipLv is 0. Once the player has any
		/// VIP level, only UnLockVipLv versus that level counts.
		/// </summary>
		public void SetData_VipLv(bool isSelect, int cannonRate, FishRateUnLockInfo info)
		{
			unLockInfo = info;
			if (VIPHelper.GetVipLv() == 0)
			{
				isLock = unLockInfo.BindLimit > UserInfoComponent.Instance.BindState ||(unLockInfo.UnLockVipLv > VIPHelper.GetVipLv());
			}
			else
			{
				isLock = unLockInfo.UnLockVipLv > VIPHelper.GetVipLv();
			}
			this.isSelect = isSelect;
			this.cannonRate = cannonRate;
			label.text = GoldHelper.ToAbbreviationNumber(cannonRate);
			if (label_select != null)
			{
				label_select.text = GoldHelper.ToAbbreviationNumber(cannonRate);
			}
			if (isLock)
			{
				lockObj.SetActive(true);
				bg.enabled = false;
				if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
				{
					label.color = new Color(146f / 255, 155f / 255, 1f);
				}
				else
				{
					label.gameObject.SetActive(true);
					label_select.gameObject.SetActive(false);
				}
			}
			else
			{
				lockObj.SetActive(false);
				bg.enabled = true;
				if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
				{
					label.color = isSelect ? Color.white : new Color(128f / 255, 89f / 255, 1f);
				}
				else
				{
					label.gameObject.SetActive(!isSelect);
					label_select.gameObject.SetActive(isSelect);
				}
				bg.spriteName = isSelect ? "buniao_btn_08" : "buniao_btn_09";
			}
		}

		/// <summary>
		/// Level rooms lock purely on player level. For example, UnLockLv 10 with player level 8
		/// gives isLock true, and 10 with level 10 gives false.
		/// </summary>
		public void SetData_Lv(bool isSelect, int cannonRate, FishRateUnLockInfo info)
		{
			unLockInfo = info;
			isLock = unLockInfo.UnLockLv > LvUpHelper.GetPlayerLv();
			this.isSelect = isSelect;
			this.cannonRate = cannonRate;
			label.text = GoldHelper.ToAbbreviationNumber(cannonRate);
			if (label_select != null)
			{
				label_select.text = GoldHelper.ToAbbreviationNumber(cannonRate);
			}
			// A locked item hides its background and shows the lock overlay. It ignores isSelect
			// for its look, so it never appears selected.
			if (isLock)
			{
				lockObj.SetActive(true);
				bg.enabled = false;
				if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
				{
					label.color = new Color(146f / 255, 155f / 255, 1f);
				}
				else
				{
					label.gameObject.SetActive(true);
					label_select.gameObject.SetActive(false);
				}
			}
			else
			{
				lockObj.SetActive(false);
				bg.enabled = true;
				if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
				{
					label.color = isSelect ? Color.white : new Color(128f / 255, 89f / 255, 1f);
				}
				else
				{
					label.gameObject.SetActive(!isSelect);
					label_select.gameObject.SetActive(isSelect);
				}
				bg.spriteName = isSelect ? "buniao_btn_08" : "buniao_btn_09";
			}
		}
	}
}
