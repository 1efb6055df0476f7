/*
 * Scene-wide holder for drop targets. Awake instantiates the FishDropManager prefab from the fish
 * goods bundle, anchors the two key widgets to the safe area, sets the panel's sorting order and
 * starts SetCoinTarget. That coroutine fills ItemTarget and the key positions one frame later, so
 * they are empty or zero until then.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishDropManagerComponentAwakeSystem : AwakeSystem<FishDropManagerComponent>
	{
		public override void Awake(FishDropManagerComponent self)
		{
			self.Awake();
		}
	}

	[HideInHierarchy]
	public class FishDropManagerComponent : Component
	{
		public Transform item_Pool;

		public Dictionary<EPlayerPosition, Vector3> ItemTarget { get; private set; }

		public CoroutineManager CoroutineManager { get; private set; }

		private Transform trans;

		public Vector3 Key_Pos_OldGame;
		public Vector3 Key_Pos_NewGame;

		private UIWidget widget_collectKey_old;
		private UIWidget widget_collectKey_new;

		private Transform FlyGold_Left;
		private Transform FlyGold_Right;

		public void Awake()
		{
			var assetManager = ETModel.Game.Scene.GetComponent<ResourcesComponent>();

			GameObject droopManagerObj = assetManager.GetAsset(FishHelper.FishGoodsBundleName, "FishDropManager") as GameObject;
			this.GameObject = UnityEngine.Object.Instantiate(droopManagerObj);
			GameObject.AddComponent<ComponentView>().Component = this;
			CoroutineManager = this.GameObject.AddComponent<CoroutineManager>();

			trans = GameObject.transform;

			item_Pool = trans.Find("Item_Pool");
			widget_collectKey_old = trans.Find("pos_old").GetComponent<UIWidget>();
			widget_collectKey_new = trans.Find("pos_new").GetComponent<UIWidget>();

			FlyGold_Left = trans.Find("goldFly_Left");
			FlyGold_Right = trans.Find("goldFly_Right");

			// The absolute offsets include the safe area's x inset; for example, with safeArea.x =
			// 44 the old widget gets 224 and the new one 124.
			this.widget_collectKey_old.rightAnchor.Set(0, 180f + Screen.safeArea.x);
			this.widget_collectKey_new.rightAnchor.Set(0, 100f + Screen.safeArea.x);

			ItemTarget = new Dictionary<EPlayerPosition, Vector3>();
			trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Drop;
			CoroutineManager.StartCoroutine(this.SetCoinTarget());
		}

		public IEnumerator SetCoinTarget()
		{
			yield return null;
			// Seats pair diagonally: left_bottom and right_up use pos_left, while left_up and
			// right_bottom use pos_right.
			ItemTarget[EPlayerPosition.left_bottom] = trans.Find("pos_left").localPosition;
			ItemTarget[EPlayerPosition.left_up] = trans.Find("pos_right").localPosition;
			ItemTarget[EPlayerPosition.right_bottom] = trans.Find("pos_right").localPosition;
			ItemTarget[EPlayerPosition.right_up] = trans.Find("pos_left").localPosition;

			this.Key_Pos_OldGame = trans.Find("pos_old").localPosition;
			this.Key_Pos_NewGame = trans.Find("pos_new").localPosition;
		}

		public Vector3 GetGoldFlyPos(EPlayerPosition position)
		{
			// Same diagonal pairing as ItemTarget, but this returns world positions rather than
			// the local positions stored there.
			if (position == EPlayerPosition.left_bottom || position == EPlayerPosition.right_up)
			{
				return FlyGold_Left.position;
			}
			return FlyGold_Right.position;
		}

		public Vector3 GetKeyFinalPos()
		{
			// The isNewBridGameContainHw flag, not isNewBridGame, chooses between pos_new and
			// pos_old.
			if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGameContainHw)
			{
				return Key_Pos_NewGame;
			}
			return Key_Pos_OldGame;
		}
	}
}
