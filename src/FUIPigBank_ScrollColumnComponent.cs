/*
 * Drives one reel column of a slot board: a ring of item views slides down at a fixed speed, and
 * each view wraps to the top and takes a new random symbol as it passes the bottom. Update runs a
 * state machine. Start spins until both the delay has passed and a result is set. Result waits for
 * the long-gold gate and writes the outcome into items 3–5 while they are above the view. Down
 * carries them to an overshoot of 100, and Up tweens them back and reports ScrollFinish. Callers
 * run Awake, InitItems, a start method, then SetResult or SetBonusGameResult, with Update every
 * frame. ScrollGold, ScrollAnim and the other callbacks let overlays follow item 3's position.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class FUIPigBank_ScrollColumnComponent : Component
    {
		FairyGUI.GComponent component;
        /// <summary>
        /// Item views in top-to-bottom order. After ResetPositon(0), item i sits at Y = -480 +
        /// i*160, so with six items, indices 3, 4 and 5 rest at 0, 160 and 320; these are the three
        /// GetVisibleItems returns.
        /// </summary>
        FUIPigBank_ScrollItemComponent[] scrollItems;
        /// <summary>
        /// Minimum spin time in seconds before the column may stop, added to delayTime.
        /// BonusGameStart raises it to 1.75, and no other method sets it back.
        /// </summary>
        float scrollTime = 1;
        /// <summary>
        /// Pixels per second every item moves down in the Start, Result and Down states; at 60
        /// frames a second that is about 42 px per frame.
        /// </summary>
        const int speed = 2500;
        EScrollState scrollState;
        /// <summary>
        /// The three symbols for rows 0–2, written into items 3–5 in the Result state.
        /// </summary>
        private List<int> result;
        /// <summary>
        /// Symbol pool for this column; GetRandomItem draws from a copy, so its filtering leaves
        /// this list unchanged.
        /// </summary>
        private List<int> items;
		private List<int> Randomitems;
        public Action<int> ScrollFinish;
        public Action<int> BonusScrollFinish;
        /// <summary>
        /// Receives (column, row 0–2, Y) from ResetPositon for the three visible items, except in
        /// bonus games.
        /// </summary>
        public Action<int, int, float> ScrollAnim;
        /// <summary>
        /// Receives (column, Y of item 3, free-game flag) while a three-gold overlay follows item
        /// 3.
        /// </summary>
        public Action<int,float,bool> ScrollGold;
        public Action<int> ScrollGoldForHide;
        public Action<int> ScrollGoldForLongGold;
        /// <summary>
        /// Extra seconds before this column may stop; the scroll component adds 0.3 per column.
        /// </summary>
        private float delayTime;
        private int index;
        /// <summary>
        /// Set by SetResult and SetBonusGameResult. The Start state leaves only when this is true,
        /// so the column keeps spinning until a result arrives.
        /// </summary>
        private bool isSetResult;
        /// <summary>
        /// True once items 3–5 hold the outcome. It stops those items re-rolling on wrap and lets
        /// Result hand over to Down.
        /// </summary>
        private bool isResult;
        private float time;
        private bool isThreeGold;
        /// <summary>
        /// True once ScrollGold has begun following item 3; from then on, each position set for
        /// item 3 is reported.
        /// </summary>
        private bool isSetThreeGold;
        public E_ThreeGoldPosType type;
        public E_ThreeGoldTweenPosType tweenType;
        public bool IsBonusGame;
        public bool IsFreeGame;
        /// <summary>
        /// Random symbol from RandomNumber(1, 9), drawn again by SetResult and Reload, and shown in
        /// place of hidden cells or cells holding 10.
        /// </summary>
        public int ReplaceReult;
        /// <summary>
        /// Item indices from ThreeGoldDic for the current type; those items show ReplaceReult
        /// instead of their result.
        /// </summary>
        private List<int> HideItem;
        /// <summary>
        /// Fetched on the first start; the Result state will not place the outcome until its
        /// GetCanStop returns true.
        /// </summary>
        private FUIPigBank_LongGoldComponent longGold;
        /// <summary>
        /// Draws in the current group of up to three; GetRandomItem uses it to limit which symbols
        /// may follow each other.
        /// </summary>
        private List<int> lastItems;

        /// <summary>
        /// Must run before any other member. It builds the lists, wraps each child in a pooled item
        /// with this column as parent, and places the items at rest; ResetPositon draws no symbols,
        /// so lastItems can be created after it.
        /// </summary>
        public void Awake(FairyGUI.GComponent gComponent, int index)
        {
			component = gComponent;
            this.index = index;
            result = new List<int>();
            items = new List<int>();
            Randomitems = new List<int>();
            HideItem = new List<int>();
            scrollItems = new FUIPigBank_ScrollItemComponent[gComponent.numChildren];
            for (int i = 0; i < gComponent.numChildren; i++)
            {
                scrollItems[i] = FUIPigBank_ScrollItemComponent.GetFromPool(gComponent.GetChildAt(i),this);
            }
            scrollState = EScrollState.None;
            delayTime = 0;
            time = 0;
			ResetPositon(0);
			lastItems = new List<int>();
        }

        /// <summary>
        /// Replaces the pool and gives every item, visible or not, a random symbol from it.
        /// </summary>
        public void InitItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            for (int i = 0; i < scrollItems.Length; i++)
            {
				scrollItems[i].SetData(GetRandomItem());
            }
        }
        /// <summary>
        /// Skips the rest of the minimum spin. It acts only in Start after a result is set, and
        /// moves to Result with both timers cleared; Result still waits for the long-gold gate and
        /// the landing band.
        /// </summary>
        public void StopImmediately()
        {
            if (scrollState == EScrollState.Start)
            {
                if (isSetResult)
                {
                    time = 0;
                    delayTime = 0;
                    isResult = false;
                    scrollState = EScrollState.Result;
                }
            }
        }
        /// <summary>
        /// New array of items 3, 4 and 5, which are rows 0 to 2 from top to bottom at rest.
        /// </summary>
        public FUIPigBank_ScrollItemComponent[] GetVisibleItems()
        {
            return new FUIPigBank_ScrollItemComponent[]
            {
                scrollItems[3], scrollItems[4], scrollItems[5],

            };
        }
        /// <summary>
        /// Changes the pool but re-rolls only the first Length / 2 items. With six items, these are
        /// indices 0–2 above the view, so the shown symbols stay until the next spin.
        /// </summary>
        public void ResetItems(List<int> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
            for (int i = 0; i < scrollItems.Length / 2; i++)
            {
				scrollItems[i].SetData(GetRandomItem());
            }
        }
        public void SetBonusGameItem()
        {
            for (int i = 0; i < scrollItems.Length; i++)
            {
                scrollItems[i].SetBonus();
            }
        }

        /// <summary>
        /// Wraps the FairyGUI object in its generated view, parents it, and adds this component
        /// with the view's GComponent and the column index, which runs Awake.
        /// </summary>
        public static FUIPigBank_ScrollColumnComponent Create(FairyGUI.GObject gObject,Component parent, int index)
        {
            var slotsScrollColumn = FUIPigBank_SlotsScrollColumn.Create(gObject);
            slotsScrollColumn.Parent = parent;
            return slotsScrollColumn.AddComponent<FUIPigBank_ScrollColumnComponent, FairyGUI.GComponent, int>(slotsScrollColumn.self, index);
        }

        /// <summary>
        /// Picks a symbol from the pool while limiting symbols above 9 within each group of three
        /// draws; the pick is recorded in lastItems.
        /// </summary>
        private int GetRandomItem()
        {
			Randomitems = new List<int>();
			for (int i = 0; i < items.Count; i++)
			{
				Randomitems.Add(items[i]);
			}

			int value = 0;
			if(lastItems != null)
			{
				// A group holds three draws; once it is full a new one starts, so the filters
				// below see only earlier draws of the current group.
				if(lastItems.Count == 3)
				 	lastItems = new List<int>();
				
				// Once a 10 or 12 has been drawn in the group, only symbols 9 or below remain for
				// the rest of it.
				if (lastItems.Contains(10) || lastItems.Contains(12))
				{
					for (int i = Randomitems.Count-1; i >= 0 ;i--)
					{
						if(Randomitems[i]>9)
							Randomitems.RemoveAt(i);
					}
				}
				else if (lastItems.Contains(11))
				{
					// When the group so far is a single 11 and the roll is above 5, every
					// candidate other than 11 is removed. Example: lastItems [11] with roll 7
					// yields 11 and lastItems [11, 11]; the third draw is then not narrowed by
					// this branch, because the count is 2.
					int random = RandomHelper.RandomNumber(1,10);
					for (int i = Randomitems.Count-1; i >= 0 ;i--)
					{
						if (lastItems.Count == 1 && lastItems.Count < 4 && random > 5)
						{
							if (Randomitems[i] != 11)
							{
								Randomitems.RemoveAt(i);
							}
							else if (Randomitems[i] == 10 || Randomitems[i] > 11)
							{
								Randomitems.RemoveAt(i);
							}
						}
					}
				}

				value = Randomitems[RandomHelper.RandomNumber(0, Randomitems.Count)];
				lastItems.Add(value);
			}
			return value;
        }

        /// <summary>
        /// Stores this column's outcome for the Result state, draws a new ReplaceReult and clears
        /// isSetThreeGold so overlay tracking starts again. Called during Start, it lets the column
        /// stop once its minimum time has passed.
        /// </summary>
        public void SetResult(int[] result,E_ThreeGoldPosType type, E_ThreeGoldTweenPosType tweenType)
        {
            ReplaceReult = ETModel.RandomHelper.RandomNumber(1,9);
            isSetResult = true;
            this.type = type;
            this.tweenType = tweenType;
            // ThreeGoldDic is read with the indexer, so it needs an entry for every type passed
            // in, None included.
            HideItem = SlotsPigBankHelper.ThreeGoldDic[this.type];
            this.result.Clear();
            this.result.AddRange(result);
            isThreeGold = type != E_ThreeGoldPosType.None;
            isSetThreeGold = false;
        }
        /// <summary>
        /// Sets the final symbols at once, without spinning. Item i (3 and up) shows result[i - 3],
        /// or ReplaceReult where ThreeGoldDic lists i; for example, item 4 shows result[1].
        /// </summary>
        public void Reload(int[] result,E_ThreeGoldPosType type)
        {
            this.type = type;
            ReplaceReult = ETModel.RandomHelper.RandomNumber(1, 9);
            for (int i = 3; i < scrollItems.Length; i++)
            {
                if (SlotsPigBankHelper.ThreeGoldDic[this.type].Contains(i))
                {
                    scrollItems[i].SetData(ReplaceReult, false);
                }
                else
                {
                    scrollItems[i].SetData(result[i-3]);
                }
            }
        }

        /// <summary>
        /// Begins a normal spin. Clearing isSetResult keeps the column spinning until SetResult,
        /// and delayTime staggers when it may stop. The hide and long-gold callbacks fire as the
        /// spin begins.
        /// </summary>
        public void Start(float delayTime)
        {
            component.apexIndex = 0;
            isSetResult = false;
            this.delayTime = delayTime;
            IsBonusGame = false;
            IsFreeGame = false;
            scrollState = EScrollState.Start;
            ScrollGoldForHide?.Invoke(this.index); 
			ScrollGoldForLongGold?.Invoke(this.index);
            if (longGold == null)
            {
                // Read once from the scene's main component, which must exist by the first start
                // because the Result state calls GetCanStop on it.
                longGold = Game.Scene.GetComponent<FUIPigBankMainComponent>().LongGoldComponent;
            }
        }
        /// <summary>
        /// Same as Start but flags a free game, which changes when the Result state starts
        /// three-gold tracking and which cells show ReplaceReult.
        /// </summary>
        public void FreeGameStart(float delayTime)
        {
            component.apexIndex = 0;
            isSetResult = false;
            this.delayTime = delayTime;
            IsBonusGame = false;
            IsFreeGame = true;
            scrollState = EScrollState.Start;
			ScrollGoldForLongGold?.Invoke(this.index);
			ScrollGoldForHide?.Invoke(this.index);
            if (longGold == null)
            {
                longGold = Game.Scene.GetComponent<FUIPigBankMainComponent>().LongGoldComponent;
            }
        }
        /// <summary>
        /// Unlike the other starts, this leaves isSetResult and apexIndex as they are and does not
        /// fire ScrollGoldForLongGold. IsBonusGame makes new symbols gray and keeps ScrollAnim
        /// quiet.
        /// </summary>
        public void BonusGameStart(float delayTime)
        {
			this.delayTime = delayTime;
            IsBonusGame = true;
            IsFreeGame = false;
            // This value persists into later spins, because Start and FreeGameStart do not set
            // scrollTime.
            scrollTime = 1.75f;
            scrollState = EScrollState.Start;
            ScrollGoldForHide?.Invoke(this.index);
            if (longGold == null)
            {
                longGold = Game.Scene.GetComponent<FUIPigBankMainComponent>().LongGoldComponent;
            }
        }
        /// <summary>
        /// Paints a bonus board directly: items 0–2 turn gray through SetBonus, and items 3–5 get
        /// result[0..2] in gray.
        /// </summary>
        public void ReloadBonusItem(int[] result)
        {
            scrollItems[0].SetBonus();
            scrollItems[1].SetBonus();
            scrollItems[2].SetBonus();
            scrollItems[3].SetData(result[0],true);
            scrollItems[4].SetData(result[1], true);
            scrollItems[5].SetData(result[2], true);
        }
        /// <summary>
        /// Outcome for a bonus spin, with type None and no three-gold tracking.
        /// </summary>
        public void SetBonusGameResult(int[] result)
        {
            isSetResult = true;
            this.result.Clear();
            this.result.AddRange(result);
            type = E_ThreeGoldPosType.None;
            isThreeGold = false;
            isSetThreeGold = false;
        }
        /// <summary>
        /// Must run every frame; each move scales by Time.deltaTime, so reel speed does not depend
        /// on frame rate.
        /// </summary>
        public void Update()
        {
            
            switch (scrollState)
            {
                case EScrollState.Start:
                    {
                        // An item that passes 480 moves up by 960 (six slots of 160) and takes a
                        // new random symbol, so the ring repeats with no gap.
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
                            scrollItems[i].Y += speed * Time.deltaTime;
                            if (scrollItems[i].Y > 480)
                            {
                                scrollItems[i].Y -= (160 * 6);
                                scrollItems[i].SetData(GetRandomItem(),IsBonusGame);
                            }
                        }

                        time += Time.deltaTime;
                        // Example: the fourth column (delay 0.9) with scrollTime 1 can stop no
                        // sooner than 1.9 s after its start, and only once a result is set; until
                        // then time keeps growing.
                        if (time >= scrollTime + delayTime && isSetResult)
                        {
                            time = 0;
                            scrollState = EScrollState.Result;
                            isSetResult = false;
                        }
                    }
                    break;
                case EScrollState.Result:
                    {
                        // Nothing is placed until the long-gold component allows it, and isResult
                        // ensures the outcome is written once per stop.
                        if (!isResult && longGold.GetCanStop())
                        {
                            if (IsFreeGame)
                            {
                                if (isThreeGold)
                                {
                                    if (!isSetThreeGold)
                                    {
                                        // First, wait until item 3 enters the band that matches
                                        // the tween type ([320, 480] for Up_One, otherwise [160,
                                        // 320]), and start ScrollGold tracking there.
                                        if (tweenType == E_ThreeGoldTweenPosType.Up_One)
                                        {
                                            if (scrollItems[3].Y >= 320 && scrollItems[3].Y <= 480)
                                            {
                                                ScrollGold?.Invoke(index, scrollItems[3].Y, IsFreeGame);
                                                isSetThreeGold = true;
                                            }
                                        }
                                        else
                                        {
                                            if (scrollItems[3].Y >= 160 && scrollItems[3].Y <= 320)
                                            {
                                                ScrollGold?.Invoke(index, scrollItems[3].Y, IsFreeGame);
                                                isSetThreeGold = true;
                                            }
                                        }
                                    }
                                    
                                    
                                    // After tracking has started, place the outcome once item 3
                                    // has just wrapped into [-480, -320], above the view; any 10
                                    // in the result is shown as ReplaceReult.
                                    if (isSetThreeGold && scrollItems[3].Y >=  - 480 && scrollItems[3].Y <= -320)
                                    {

                                        scrollItems[3].SetData(result[0] == 10 ? ReplaceReult : result[0], IsBonusGame);
                                        scrollItems[4].SetData(result[1] == 10 ? ReplaceReult : result[1], IsBonusGame);
                                        scrollItems[5].SetData(result[2] == 10 ? ReplaceReult : result[2], IsBonusGame);
                                        isResult = true;
                                    }
                                }
                                else
                                {
                                    // Same landing band, but HideItem, rather than the value 10,
                                    // decides which cells show ReplaceReult.
                                    if (scrollItems[3].Y >= -480 && scrollItems[3].Y <= -320)
                                    {
                                        for (int i = 3; i < 6; i++)
                                        {
                                            scrollItems[i].SetData(HideItem.Contains(i) ? ReplaceReult : result[i - 3], IsBonusGame);
                                        }

                                        isResult = true;
                                    }
                                }
                            }
                            else
                            {
                                // Outside free games, the outcome is written on landing, and
                                // three-gold tracking begins at that same moment rather than in a
                                // band.
                                if (scrollItems[3].Y >= -480 && scrollItems[3].Y <= -320)
                                {
                                    for (int i = 3; i < 6; i++)
                                    {
                                        scrollItems[i].SetData(HideItem.Contains(i) ? ReplaceReult : result[i - 3], IsBonusGame);
                                    }

                                    isResult = true;
                                    if (isThreeGold)
                                    {
                                        ScrollGold?.Invoke(index, scrollItems[3].Y, IsFreeGame);
                                        isSetThreeGold = true;
                                    }
                                }
                            }
                        }

                        // Items keep moving during Result. Once isResult is set, items 3–5 keep
                        // their outcome if they wrap, while the other items still re-roll.
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
                            scrollItems[i].Y += speed * Time.deltaTime;
                            if (scrollItems[i].Y > 480)
                            {
                                scrollItems[i].Y -= (160 * 6);
                                if (!isResult || (i != 3 && i != 4 && i != 5))
                                {
                                    scrollItems[i].SetData(GetRandomItem(), IsBonusGame);
                                }
                            }
                            // While tracking, item 3's Y is sent every frame so the overlay
                            // follows the reel.
                            if (isSetThreeGold && i == 3)
                            {
                                ScrollGold?.Invoke(index,  scrollItems[i].Y , IsFreeGame);
                            }
                        }
                        // Item 3 lands in [-480, -320], so this test normally passes in the same
                        // frame the outcome is written.
                        if (isResult && scrollItems[3].Y < 0 )
                        {
                            
                            isResult = false;
                            scrollState = EScrollState.Down;
                        }
                    }
                    break;
                case EScrollState.Down:
                    {
                        // Ends Down when the next step would take item 3 to 100 or beyond.
                        // Example: from Y 80 with a step of 42, 122 ≥ 100, so ResetPositon(100)
                        // snaps every item 100 below rest and the column moves to Up.
                        if (scrollItems[3].Y + speed * Time.deltaTime >= 100)
                        {
                            ResetPositon(100);
                            scrollState = EScrollState.Up;
                            return;
                        }
                        // Wrapping here changes no symbols, so the outcome in items 3–5 stays.
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
                            scrollItems[i].Y += speed * Time.deltaTime;
                            if (scrollItems[i].Y > 480)
                            {
                                scrollItems[i].Y -= (160 * 6);

                            }
                            if (isSetThreeGold && i == 3)
                            {
                                ScrollGold?.Invoke(index, scrollItems[i].Y, IsFreeGame);
                            }
                        }
                    }
                    break;
                case EScrollState.Up:
                    {
                        // Tweens each item from the overshoot back to rest at -480 + i*160 over
                        // 0.3 s with QuartOut easing. ScrollFinish fires as the tween starts, not
                        // when it ends.
                        for (int i = 0; i < scrollItems.Length; i++)
                        {
							scrollItems[i].self.TweenMoveY(-480 + i*160,0.3f).SetEase(FairyGUI.EaseType.QuartOut);
                        }
                        scrollState = EScrollState.None;
                        ScrollFinish?.Invoke(index);
                    }
                    break;
                case EScrollState.FreeGamStart:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Places item i at -480 + i*160 + offset; 0 gives rest, 100 gives the overshoot used
        /// before Up. It reports item 3 to ScrollGold while tracking, and items 3–5 as rows 0–2 to
        /// ScrollAnim outside bonus games.
        /// </summary>
        private void ResetPositon(int offset)
        {
            for (int i = 0; i < scrollItems.Length; i++)
            {
                scrollItems[i].Y = (-480 + i * 160)+offset;
                if (isSetThreeGold && i == 3)
                {
                    ScrollGold?.Invoke(this.index, scrollItems[i].Y, IsFreeGame);
                }
                if (i == 3 || i == 4 || i == 5)
                {
                    if (!IsBonusGame)
                    {
                        ScrollAnim?.Invoke(this.index, i-3, scrollItems[i].Y);
                    }
                }
            }
        }

        /// <summary>
        /// A second call returns at once. The static pool for item components is cleared before the
        /// items are disposed, then several callbacks and the lists are dropped.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            scrollState = EScrollState.None;
            ItemPoolComponent<FUIPigBank_ScrollItemComponent>.DisposePool();

            base.Dispose();

            foreach (var item in scrollItems)
                item.Dispose();
			
            ScrollFinish = null;
			scrollItems = null;
            ScrollAnim = null;
            ScrollGold = null;
			result.Clear();
			result = null;
			items?.Clear();
			items = null;
        }
    }
}
