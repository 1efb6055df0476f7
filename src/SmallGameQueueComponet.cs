/*
 * Keeps one seat's row of mini-game icons, up to five at a time, and opens them one after another.
 * New games come in through AddItem, either at once or through AddSmallGameItem after a coin flies
 * to their slot. They wait in a queue until a pooled slot view is free, and Check moves them into
 * visibleItems. UpdateSmallGame starts SmallGame, which pops the front icon, shifts the rest
 * forward and slides the shared open view out, and then Open shows the game on the player's
 * SmallGameComponent. Steps played by other players are buffered by PlaySmallGame and replayed
 * against the game currently opened.
 */
using ETModel;
using UnityEngine;
using DG;
using System.Collections.Generic;
using DG.Tweening;
using System;

namespace ETHotfix
{
    [HideInHierarchy]
    public class SmallGameQueueComponent : Component
    {
        /// <summary>
        /// Free pool of slot views. GetItem takes from its front, and Finish and Reset append to
        /// it, so this list and visibleItems together hold the five views made in Awake.
        /// </summary>
        List<SmallGameItem> items;

        /// <summary>
        /// Slot anchors by queue position: index 0 is the front slot, which SmallGame pops and the
        /// open view starts from. Index 0 is the child named pos (4) and index 4 is the one named
        /// pos.
        /// </summary>
        Transform[] positions;
        /// <summary>
        /// Its X is the target the open view slides to before its game is shown.
        /// </summary>
        Transform pos_open;

        /// <summary>
        /// A separate view that carries the popped game through the slide-out animation, so the
        /// pooled view it came from can be reused at once.
        /// </summary>
        SmallGameItem open;

        /// <summary>
        /// Overwritten with items.Count in Awake, so capacity follows the number of slot views (5).
        /// </summary>
        int MaxItemCount = 5;
        /// <summary>
        /// Shown slot views, front first; each gets its slot index through SetData, and
        /// RestVisibleItemPosition relies on that index matching its place here.
        /// </summary>
        List<SmallGameItem> visibleItems;

        /// <summary>
        /// Games waiting for a free slot; only Check dequeues, one per call.
        /// </summary>
        Queue<M_LittleGameMsg> queue;
        /// <summary>
        /// Cached 2.8 s delay that lets the flying coin land before the game joins the row.
        /// </summary>
        WaitForSeconds forSeconds;

        //其他玩家正在游戏的小游戏（用于标记玩家状态）
        List<M_LittleGameMsg> otherPlayersmallGameList;
        M_LittleGameMsg otherPlayerCurrent;    //当前弹出来的小游戏
        /// <summary>
        /// Other players' steps waiting for PlaySmallGameCoroutine, matched by game id against
        /// otherPlayersmallGameList.
        /// </summary>
        List<PlaySmallGameInfo> otherPlayerPlayList;
        /// <summary>
        /// Non-null while PlaySmallGameCoroutine runs, so PlaySmallGame starts at most one at a
        /// time.
        /// </summary>
        Coroutine playSmallGameCoroutine;

        /// <summary>
        /// True while a round of SmallGame/Open owns the front icon; Check and InitItems call
        /// UpdateSmallGame only while it is false. In this class it is cleared only by Reset, or by
        /// UpdateSmallGame when no icon is showing.
        /// </summary>
        private bool isInSmallGame = false;

        /// <summary>
        /// Host for every coroutine here, so that Reset's StopAllCoroutines cancels pending coin
        /// delays, open sequences and step replay together.
        /// </summary>
        CoroutineManager coroutineManager;
        Transform trans;

        Player player;

        /// <summary>
        /// Scratch state shared by Check and InitItems.
        /// </summary>
        private int nItemVisibleCount;
        private M_LittleGameMsg info;
        private SmallGameItem item;

        /// <summary>
        /// Builds the pool from the five named children and resolves the seat's Player from the
        /// parent CannonShow's position; Reset reads player, so Awake has to run first.
        /// </summary>
        public void Awake()
        {
            GameObject = GetParent<CannonShow>().Transform.Find("smallgamequeue").gameObject;
            var view = GameObject.AddComponent<ComponentView>();
            view.Component = this;

            trans = GameObject.transform;

            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            items = new List<SmallGameItem>
            {
                ComponentFactory.CreateWithParent<SmallGameItem, GameObject>(this, trans.Find("item").gameObject),
                ComponentFactory.CreateWithParent<SmallGameItem, GameObject>(this, trans.Find("item (1)").gameObject),
                ComponentFactory.CreateWithParent<SmallGameItem, GameObject>(this, trans.Find("item (2)").gameObject),
                ComponentFactory.CreateWithParent<SmallGameItem, GameObject>(this, trans.Find("item (3)").gameObject),
                ComponentFactory.CreateWithParent<SmallGameItem, GameObject>(this, trans.Find("item (4)").gameObject)
            };
            positions = new Transform[]
            {
                trans.Find("pos (4)"),
                trans.Find("pos (3)"),
                trans.Find("pos (2)"),
                trans.Find("pos (1)"),
                trans.Find("pos")
            };

            pos_open = trans.Find("pos-open");

            open = ComponentFactory.CreateWithParent<SmallGameItem, GameObject>(this, trans.Find("item-open").gameObject);

            forSeconds = new WaitForSeconds(2.8f);
            queue = new Queue<M_LittleGameMsg>();
            visibleItems = new List<SmallGameItem>();
            otherPlayersmallGameList = new List<M_LittleGameMsg>();
            otherPlayerPlayList = new List<PlaySmallGameInfo>();
            MaxItemCount = items.Count;

            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(GetParent<CannonShow>().PlayerPosition);
        }

        public void Init()
        {
            Reset();
        }

        /// <summary>
        /// Returns the queue to idle: clears the seat's block flag, drops pending and buffered
        /// games, stops all coroutines and recycles the shown views.
        /// </summary>
        public void Reset()
        {
            isInSmallGame = false;
            player.InfoInGameUser.isSmallGameBlockState = false;

            GameObject.SetActive(true);
            otherPlayersmallGameList.Clear();
            otherPlayerPlayList.Clear();
            queue.Clear();
            otherPlayerCurrent = null;
            // Stopping the coroutines ends PlaySmallGameCoroutine before it clears its own handle,
            // so the handle is cleared here to let the next PlaySmallGame start a new one.
            coroutineManager.StopAllCoroutines();
            playSmallGameCoroutine = null;
            if (visibleItems != null)
            {
                foreach (SmallGameItem i in visibleItems)
                {
                    i.GameObject.SetActive(false);
                }
                // Puts visible slots back into the pool.
                items.AddRange(visibleItems);
                visibleItems.Clear();
            }
        }


        /// <summary>
        /// Moves at most one queued game into the next free slot, at positions[number shown].
        /// Example: with 2 icons shown, the game goes to positions[2] with slot index 2. Nothing
        /// happens when the queue is empty or all 5 slots are in use; a later call, such as the one
        /// in SmallGame after a slot frees, picks it up.
        /// </summary>
        void Check()
        {
            nItemVisibleCount = visibleItems.Count;
            if (queue.Count > 0 && MaxItemCount > nItemVisibleCount && items.Count > 0)
            {
                info = queue.Dequeue();
                item = GetItem();
                item.GameObject.transform.localPosition = positions[nItemVisibleCount].localPosition;
                item.SetData(info, nItemVisibleCount);

                if(isInSmallGame == false) {
                    UpdateSmallGame();
                }
            }
        }

        /// <summary>
        /// Moves the first pooled view to the end of visibleItems; returns null on an empty pool,
        /// which callers avoid by checking items.Count first.
        /// </summary>
        SmallGameItem GetItem()
        {
            SmallGameItem item = null;
            if (items.Count > 0)
            {
                item = items[0];
                visibleItems.Add(item);

                items.RemoveAt(0);
            }
            return item;
        }

        /// <summary>
        /// Slides every shown icon one slot toward the front and lowers its Pos by one. Assumes the
        /// Pos 0 icon was just removed: icons at Pos 1 and 2 move to positions[0] and positions[1].
        /// </summary>
        void RestVisibleItemPosition()
        {
            foreach (var item in visibleItems)
            {
                item.Move(positions[item.Pos - 1].localPosition.x);

                item.Pos = item.Pos - 1;
            }
        }


        /// <summary>
        /// Recycles an icon's view and closes the gap; SmallGame calls it with the front icon.
        /// </summary>
        public void Finish(SmallGameItem item)
        {
            //循环利用
            visibleItems.Remove(item);
            items.Add(item);

            RestVisibleItemPosition();
        }

        //玩主动改变队列
        public void AddItem(M_LittleGameMsg info)
        {
            // Recorded so that other players' steps can find this game's type by id.
            otherPlayersmallGameList.Add(info);

            //非其他玩家
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
            }
            player.InfoInGameUser.isSmallGameBlockState = true;
            GetParent<CannonShow>().SetFireEffect(true);

            // Enqueued and checked at once, so with a free slot the icon appears immediately.
            queue.Enqueue(info);
            Check();
        }

        //添加其他玩家的小游戏
        System.Collections.IEnumerator AddItem(SmallGameItemInfo info)
        {
            M_LittleGameMsg msg = info.obj;
            otherPlayersmallGameList.Add(msg);

            //非其他玩家
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
            }
            player.InfoInGameUser.isSmallGameBlockState = true;
            GetParent<CannonShow>().SetFireEffect(true);

            // The coin aims at the slot this game will take, counting icons shown and games
            // already waiting, and at the last slot once past capacity. Example: 3 shown plus 1
            // queued aims at positions[4]; 5 shown plus 2 queued gives 7, clamped to 4.
            int nCountAll = visibleItems.Count + queue.Count;

            ECoinType type = (info.type == ESmallGameItemType.GuaGuaKa ? ECoinType.guaguaka : ECoinType.jindan);
            Game.Scene.GetComponent<CoinComponent>().GetCoin(type).Play(
                info.startPos,
                positions[nCountAll < MaxItemCount ? nCountAll : MaxItemCount - 1].position, ECoinFromType.None);

            // Enqueued before the wait, so other arrivals during the 2.8 s count it when aiming
            // their coins.
            queue.Enqueue(msg);
            yield return forSeconds;
            Check();
        }
        //初始化已有的小游戏
        public void InitItems(List<M_LittleGameMsg> infos)
        {
            otherPlayersmallGameList.AddRange(infos);
            foreach (M_LittleGameMsg info in infos)
            {
                nItemVisibleCount = visibleItems.Count;
                if (MaxItemCount > nItemVisibleCount && items.Count > 0)
                {
                    item = GetItem();
                    item.GameObject.transform.localPosition = positions[nItemVisibleCount].localPosition;
                    item.SetData(info, nItemVisibleCount);

                    if (isInSmallGame == false)
                    {
                        UpdateSmallGame();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the coin-then-add coroutine on coroutineManager, so Reset can cancel it.
        /// </summary>
        public void AddSmallGameItem(SmallGameItemInfo info)
        {
            coroutineManager.StartCoroutine(AddItem(info));
        }

        /// <summary>
        /// With icons showing, it starts the next open round. With none, it re-enables firing for a
        /// seat not flagged IsOtherPlayer. In both cases the block flag and the fire effect follow
        /// whether icons remain.
        /// </summary>
        public void UpdateSmallGame()
        {
            isInSmallGame = visibleItems.Count > 0;
            if (visibleItems.Count > 0)
            {
                coroutineManager.StartCoroutine(SmallGame());
            } else {
                if (!player.InfoInGameUser.IsOtherPlayer)
                {
                    player.SetFireEnable(true);
                    Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(false);
                }
            }

            player.InfoInGameUser.isSmallGameBlockState = visibleItems.Count > 0;
            GetParent<CannonShow>().SetFireEffect(visibleItems.Count > 0);
        }


        /// <summary>
        /// After 0.6 s, pops the front icon. Finish recycles its view and shifts the others, the
        /// data moves to open, and Check pulls in a waiting game. Open then slides from
        /// positions[0] to pos_open over 0.3 s, and Open runs when the tween completes.
        /// isInSmallGame stays true, so the Check here does not start another round.
        /// </summary>
        System.Collections.IEnumerator SmallGame()
        {
            if (visibleItems.Count > 0)
            {
                yield return new WaitForSeconds(0.6f);
                SmallGameItem item = visibleItems[0];
                //循环利用
                Finish(item);
                item.GameObject.SetActive(false);

                // The data is copied to open before Check can hand the freed view to a new game.
                open.SetData(item.Info, 0);
                Check();
                open.GameObject.transform.localPosition = positions[0].localPosition;

                open.GameObject.transform.DOLocalMoveX(pos_open.localPosition.x, 0.3f).onComplete = () => 
                {
                    coroutineManager.StartCoroutine(Open(open));
                };
            }
        }

        /// <summary>
        /// Waits one frame, hides the open view and shows the game on the player's
        /// SmallGameComponent according to its type, scratch card or golden egg. otherPlayerCurrent
        /// then names the game that other players' steps apply to.
        /// </summary>
        System.Collections.IEnumerator Open(SmallGameItem item)
        {
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_small_game_ready", 1f);
            }

            yield return null;
            item.GameObject.SetActive(false);

            if (item.Info.Type == (int)EMiniGame.ScratchCard)
            {
                //刮刮卡
                player.GetComponent<SmallGameComponent>().ShowScratchCard(item.Info);
            }
            else if(item.Info.Type == (int)EMiniGame.Jindan)
            {
                //金蛋
                player.GetComponent<SmallGameComponent>().CrackJindan(item.Info);
            }
            otherPlayerCurrent = item.Info;
        }

        //其他人操作
        public void PlaySmallGame(long gameId, int value)
        {
            otherPlayerPlayList.Add(new PlaySmallGameInfo { gameId = gameId, step = value });

            if (playSmallGameCoroutine == null)
            {
                playSmallGameCoroutine = coroutineManager.StartCoroutine(PlaySmallGameCoroutine());
            }
        }

        /// <summary>
        /// Each pass walks the buffer but acts on at most one entry, the first whose game id
        /// matches otherPlayerCurrent. A step whose SmallGameComponent call returns false is kept
        /// and retried after 0.5 s. A step that succeeds is removed together with every recorded
        /// message for that game id. Each entry that does not match costs a frame. The loop ends
        /// and clears its handle once the buffer is empty.
        /// </summary>
        System.Collections.IEnumerator PlaySmallGameCoroutine()
        {
            while (otherPlayerPlayList.Count > 0)
            {
                for (int i = 0; i < otherPlayerPlayList.Count; i++)
                {
                    M_LittleGameMsg info = null;
                    PlaySmallGameInfo playInfo = otherPlayerPlayList[i];
                    for (int j = 0; j < otherPlayersmallGameList.Count; j++)
                    {
                        if (otherPlayersmallGameList[j].GameId == playInfo.gameId)
                        {
                            info = otherPlayersmallGameList[j];
                            break;
                        }
                    }

                    if (info != null && otherPlayerCurrent != null && playInfo.gameId == otherPlayerCurrent.GameId)
                    {
                        if (info.Type == (int)ESmallGameType.Jindan)
                        {
                            bool isSucess = player.GetComponent<SmallGameComponent>().otherPlayerCrack(playInfo.step);
                            // Keep the step and try again on the next pass.
                            if (!isSucess) break;

                            //砸蛋执行一次
                            otherPlayerPlayList.Remove(playInfo);

                            for (int j = otherPlayersmallGameList.Count - 1; j >= 0; j--)
                            {
                                if (otherPlayersmallGameList[j].GameId == playInfo.gameId)
                                {
                                    otherPlayersmallGameList.RemoveAt(j);
                                }
                            }
                        }
                        else
                        {
                            bool isSucess = player.GetComponent<SmallGameComponent>().PlayOtherPlayerAnimation();
                            if (!isSucess) break;

                            otherPlayerPlayList.Remove(playInfo);

                            for (int j = otherPlayersmallGameList.Count - 1; j >= 0; j--)
                            {
                                if (otherPlayersmallGameList[j].GameId == playInfo.gameId)
                                {
                                    otherPlayersmallGameList.RemoveAt(j);
                                }
                            }
                        }
                        //这一帧已经判断过了
                        break;
                    }
                    yield return null;
                }
                yield return new WaitForSeconds(0.5f);
            }
            playSmallGameCoroutine = null;
        }


        /// <summary>
        /// Disposes the pooled views, the shown ones and open before the base; the IsDisposed check
        /// makes a second call do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Dispose();
            }
            for (int i = 0; i < visibleItems.Count; i++)
            {
                visibleItems[i].Dispose();
            }
            open.Dispose();

            base.Dispose();
        }
    }
    /// <summary>
    /// One buffered step from another player: the game it targets and the step value handed to
    /// otherPlayerCrack.
    /// </summary>
    public class PlaySmallGameInfo
    {
        public long gameId;
        public int step;
    }
}
