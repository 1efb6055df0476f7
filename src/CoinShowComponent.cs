/*
 * Shows up to three coin-pile popups for one cannon. Scores queued by AddCoinShowItem are taken
 * one per 0.2-second tick by Check, which gives each a pooled CoinShowItem and places it at the
 * slot matching how many are already visible. Each item calls Finish when its fade ends; Finish
 * returns it to the pool and slides the remaining visible items one slot down. Between them, the
 * items and visibleItems lists hold all three pooled items, so the visible count also serves as
 * the next free slot index.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[HideInHierarchy]
	public class CoinShowComponent : Component
	{
		private List<CoinShowItem> items;
		private Transform[] positions;

		private Queue<CoinShowItemInfo> queue;

		/// <summary>
		/// Set from the pool size in Awake, so no more popups are shown at once than there are
		/// pooled items.
		/// </summary>
		private int maxItemCount = 0;
		/// <summary>
		/// Flips after every shown popup so that consecutive popups alternate label backgrounds.
		/// </summary>
		private bool isRed = false;
		private List<CoinShowItem> visibleItems;

		private WaitForSeconds forSeconds;
		private CoroutineManager coroutineManager;

		public EPlayerPosition PlayerPosition { get; private set; }

		public void Awake()
		{
			GameObject = this.GetParent<InGameCannon>().Transform.Find("coin_show").gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			PlayerPosition = this.GetParent<InGameCannon>().PlayerPosition;

			items = new List<CoinShowItem>
			{
				ComponentFactory.CreateWithParent<CoinShowItem, GameObject>(this, GameObject.transform.Find("coin1").gameObject),
				ComponentFactory.CreateWithParent<CoinShowItem, GameObject>(this, GameObject.transform.Find("coin2").gameObject),
				ComponentFactory.CreateWithParent<CoinShowItem, GameObject>(this, GameObject.transform.Find("coin3").gameObject)
			};

			positions = new[]
			{
				GameObject.transform.Find("pos1"),
				GameObject.transform.Find("pos2"),
				GameObject.transform.Find("pos3")
			};

			coroutineManager = GameObject.AddComponent<CoroutineManager>();

			forSeconds = new WaitForSeconds(1.9f);
			queue = new Queue<CoinShowItemInfo>();
			visibleItems = new List<CoinShowItem>();

			maxItemCount = items.Count;
			isRed = false;

			coroutineManager.StartCoroutine(InvokeRepeating());
		}

		private IEnumerator InvokeRepeating()
		{
			while (true)
			{
				Check();
				yield return new WaitForSeconds(0.2f);
			}
			// ReSharper disable once IteratorNeverReturns
		}

		int nItemVisibleCount;
		CoinShowItemInfo info;
		CoinShowItem item;

		private void Check()
		{
			nItemVisibleCount = visibleItems.Count;
			// Waits while every pooled item is in use, which also keeps GetCoinItem from returning
			// null below.
			if (queue.Count > 0 && maxItemCount > nItemVisibleCount)
			{
				info = queue.Dequeue();
				item = GetCoinItem();
				// The new item takes the slot just past the last visible one; for example, with
				// two items showing it goes to pos3.
				item.Transform.localPosition = positions[nItemVisibleCount].localPosition;
				// The pile height comes from the integer rate score / pb. For example, a score of
				// 3000 with pb 100 gives rate 30.
				item.SetData(info.score, GetCoinItemNum((int)(info.score / info.pb)), isRed, nItemVisibleCount);
				isRed = !isRed;
			}
		}
		private int GetCoinItemNum(int rate)
		{
			// Up to rate 20 the result is rate + 6, so 20 gives 26. From 21 to 40 it adds one coin
			// per five steps over 20, so 30 gives ceil(2) + 26 = 28. Above 40 it adds one coin per
			// ten steps from 30, so 75 gives ceil(3.5) + 30 = 34. The cap of 40 is first reached
			// at rate 131.
			int num = 8;
			if (rate <= 20)
			{
				num = rate + 6;
			}
			else if (rate <= 40)
			{
				num = Mathf.CeilToInt((rate - 20) * 0.2f) + 26;
			}
			else
			{
				num = Mathf.CeilToInt((rate - 40) *0.1f) + 30;
			}
			return num >= 40 ? 40 : num;
		}

		private CoinShowItem GetCoinItem()
		{
			// Takes the last pooled item and moves it into visibleItems. Returns null only on an
			// empty pool.
			CoinShowItem item = null;
			if (items.Count > 0)
			{
				item = items[items.Count - 1];
				visibleItems.Add(item);
				items.RemoveAt(items.Count - 1);
			}
			return item;
		}

		private void RestVisibleItemPosition()
		{
			// Relies on items finishing in the order they were shown. The leaving item then held
			// slot 0, so every remaining Pos is at least 1 and tweens to the x of the slot just
			// below it.
			foreach (var item in visibleItems)
			{
				item.Move(positions[item.Pos - 1].localPosition.x);
				item.Pos--;
			}
		}

		public void Finish(CoinShowItem item)
		{
			// Called by the item when its fade ends. Returning it to the pool before repositioning
			// frees a slot for the next Check tick.
			visibleItems.Remove(item);
			items.Add(item);
			RestVisibleItemPosition();
		}

		public void AddCoinShowItem(CoinShowItemInfo info)
		{
			queue.Enqueue(info);
		}

		IEnumerator AddItem(CoinShowItemInfo info)
		{
			yield return forSeconds;
			queue.Enqueue(info);
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			// This component owns both the pooled and the visible items, so it disposes both
			// lists.
			for (int i = 0; i < items.Count; i++)
			{
				items[i].Dispose();
			}
			for (int i = 0; i < visibleItems.Count; i++)
			{
				visibleItems[i].Dispose();
			}
			base.Dispose();
		}
	}
}
