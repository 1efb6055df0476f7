/*
 * Drives a three-item pick-and-open mini-game shown under a CannonShow's "jindan" child, for the
 * local player or another seat. CrackJindan shows the panel, loads every item with the server
 * message and tweens the first item in. A coroutine then spreads the other two items apart before
 * enabling selection and opening. Selecting moves a highlight background to the chosen item, and
 * opening calls the current item's Crack. Local clicks arrive through JindanShowItem and other
 * players' choices through otherPlayerSelectJindanByIndex and otherPlayerCrack. Reset, used by
 * Init and Hide, stops coroutines and returns everything to hidden and locked.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's awake event to JindanShowComponent.Awake.
    /// </summary>
    [ObjectSystem]
    public class JindanShowComponentAwakeSystem : AwakeSystem<JindanShowComponent>
    {
        public override void Awake(JindanShowComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// A change event reinitialises the component, which resets it to hidden.
    /// </summary>
    [ObjectSystem]
    public class JindanShowComponentChangeSystem : ChangeSystem<JindanShowComponent>
    {
        public override void Change(JindanShowComponent self)
        {
            self.Init();
        }
    }

    [HideInHierarchy]
    public class JindanShowComponent : Component
    {
        private JindanShowItem[] items = null;
        
        private Transform bg = null;

        /// <summary>
        /// The highlighted item; set to items[0] when a round starts and replaced by SelectJindan.
        /// </summary>
        private JindanShowItem current = null;

        /// <summary>
        /// Gate for switching items: set only at the end of the spread animation, cleared by Reset
        /// and once an item starts opening.
        /// </summary>
        public bool isCanSelect { get; set; }
        
        /// <summary>
        /// Gate for opening: set together with isCanSelect at the end of the animation, and cleared
        /// when otherPlayerCrack consumes it or on Reset.
        /// </summary>
        private bool isCanOpen = false;

        private CoroutineManager coroutineManager;

        private Player player;

        public EPlayerPosition PlayerPosition { get; private set; }

        public void Awake()
        {
            // Requires the parent to be a CannonShow with a "jindan" child; the seat is copied
            // from that parent.
            GameObject = GetParent<CannonShow>().Transform.Find("jindan").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            PlayerPosition = GetParent<CannonShow>().PlayerPosition;
            // Coroutines run on this GameObject's own CoroutineManager, so StopAllCoroutines
            // affects only this component's animations.
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            items = new[]
            {
                ComponentFactory.CreateWithParent<JindanShowItem, GameObject>(this,GameObject.transform.Find("jiandanItem").gameObject),
                ComponentFactory.CreateWithParent<JindanShowItem, GameObject>(this,GameObject.transform.Find("jiandanItem (1)").gameObject),
                ComponentFactory.CreateWithParent<JindanShowItem, GameObject>(this,GameObject.transform.Find("jiandanItem (2)").gameObject),
            };
            
            bg = GameObject.transform.Find("bg");
            
            // The player is looked up once, at awake, by seat.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(PlayerPosition);

            for (int i = 0; i < items.Length; i++)
            {
                // Index equals the array position, 0 to 2, and is the value sent to and received
                // from the server.
                items[i].Index = i;
            }

            // Turns the panel 180° about z to match the inverted layout.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                GameObject.transform.localEulerAngles = Vector3.forward * 180;
            }

            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SmallGame;
            // Starts hidden; CrackJindan is what makes it visible.
            Init();
        }

        public void otherPlayerSelectJindanByIndex(int index)
        {
            // Ignores remote selections while the panel is hidden; otherwise it selects the item
            // whose Index matches, still subject to isCanSelect.
            if (!GameObject.activeSelf) return;
            foreach (var item in this.items)
            {
                if (item.Index == index)
                {
                    SelectJindan(item);
                }
            }
        }

        public bool otherPlayerCrack(int index)
        {
            if (!GameObject.activeSelf) return false;
            // Opens at most once per round: e.g. remote index 2 while current is 0 first tries to
            // select item 2, then clears isCanOpen and cracks current. SelectJindan still needs
            // isCanSelect, so when that is off the already selected item is cracked. Returns false
            // if the panel is hidden or not yet openable.
            if (isCanOpen)
            {
                if (current.Index != index)
                {
                    otherPlayerSelectJindanByIndex(index);
                }
                isCanOpen = false;
                current.Crack();
            }

            else
            {
                return false;
            }

            return true;
        }

        
        
        public void SelectJindan(JindanShowItem item)
        {
            if(!isCanSelect) return;

            current.SetState(false);
            current = item;
            
            // In the normal scene the background slides to the item in 0.2 s and the highlight
            // appears when the slide ends; in the isNewBridGame variant the highlight is immediate
            // and the background does not move.
            if (!Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
            {
                bg.DOLocalMoveX(item.GameObject.transform.localPosition.x, 0.2f).onComplete = () =>
                {
                    current.SetState(true);
                };
            }
            else
            {
                current.SetState(true);
            }

        }

        public void CrackJindan(M_LittleGameMsg info)
        {
            GameObject.SetActive(true);
            foreach (var item in items)
            {
                item.Init(info);
            }

            // In the isNewBridGame variant the first item is highlighted before the entry tween;
            // otherwise that happens when the tween finishes.
            if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
            {
                current = items[0];
                current.SetState(true);
            }

            TweenPosition tweenPosition = items[0].GameObject.GetComponent<TweenPosition>();
            tweenPosition.gameObject.SetActive(true);
            tweenPosition.ResetToBeginning();
            // The entry offset is 100 units: bottom seats come from below and top seats from
            // above, swapped when the view is inverted. E.g. right_bottom, not inverted, gives
            // from = (0,-100,0).
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                tweenPosition.from = player.PlayerPosition == EPlayerPosition.left_bottom ||
                player.PlayerPosition == EPlayerPosition.right_bottom ? Vector3.up * 100 : Vector3.down * 100;
            }
            else
            {
                tweenPosition.from = player.PlayerPosition == EPlayerPosition.left_bottom ||
               player.PlayerPosition == EPlayerPosition.right_bottom ? Vector3.down * 100 : Vector3.up * 100;
            }
                
            tweenPosition.PlayForward();
            tweenPosition.SetOnFinished(() =>
            {
                if (!Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
                {
                    current = items[0];
                    current.SetState(true);
                    // The background starts under the first item, so a later SelectJindan slide
                    // begins from there.
                    bg.localPosition = current.GameObject.transform.localPosition;
                    bg.gameObject.SetActive(true);
                    coroutineManager.StartCoroutine(PlayAnimation());
                }
                else
                {
                    bg.gameObject.SetActive(true);
                    coroutineManager.StartCoroutine(PlayAnimation_LW());
                }

               
                
            });
        }

        /// <summary>
        /// Items 1 and 2 start stacked at the centre, then slide 150 units apart in 0.2 s steps;
        /// both gates open only after about 0.6 s, so clicks during the spread are ignored.
        /// </summary>
        IEnumerator PlayAnimation()
        {
            items[1].GameObject.transform.localPosition = Vector3.zero;
            items[2].GameObject.transform.localPosition = Vector3.zero;

            items[1].GameObject.SetActive(true);
            items[2].GameObject.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            items[1].GameObject.transform.DOLocalMoveX(150, 0.2f);
            yield return new WaitForSeconds(0.2f);
            items[2].GameObject.transform.DOLocalMoveX(-150, 0.2f);
            yield return new WaitForSeconds(0.2f);
            isCanSelect = true;
            isCanOpen = true;
        }

        /// <summary>
        /// Same sequence for the isNewBridGame layout: the items start 5 units lower and spread to
        /// ±122, with item 1 going left instead of right.
        /// </summary>
        IEnumerator PlayAnimation_LW()
        {
            items[1].GameObject.transform.localPosition = new Vector3(0,-5,0);
            items[2].GameObject.transform.localPosition = new Vector3(0, -5, 0);

            items[1].GameObject.SetActive(true);
            items[2].GameObject.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            items[1].GameObject.transform.DOLocalMoveX(-122, 0.2f);
            yield return new WaitForSeconds(0.2f);
            items[2].GameObject.transform.DOLocalMoveX(122, 0.2f);
            yield return new WaitForSeconds(0.2f);

            isCanSelect = true;
            isCanOpen = true;
        }

        /// <summary>
        /// Resets the view, then asks the seat's SmallGameComponent to update.
        /// </summary>
        public void Hide()
        {
            Reset();
            player.GetComponent<SmallGameComponent>().UpdateSmallGame();
        }

        public void Init()
        {
            Reset();
        }

        public void Reset()
        {
            // Stops pending animation coroutines first, so none of them can reopen the gates
            // cleared below.
            coroutineManager.StopAllCoroutines();

            GameObject.SetActive(false);
            foreach (var item in items)
            {
                item.SetState(false);
                item.GameObject.SetActive(false);
            }
            isCanSelect = false;
            isCanOpen = false;
            bg.gameObject.SetActive(false);
        }

        public void StopAllCoroutines()
        {
            coroutineManager.StopAllCoroutines();
        }

        /// <summary>
        /// Disposes the three items before the base component; repeated calls return early.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed) return;
            for (int i = 0; i < items.Length; i++)
            {
                items[i].Dispose();
            }
            
            base.Dispose();
        }
    }
}
