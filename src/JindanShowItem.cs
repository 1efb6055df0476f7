/*
 * Controls one selectable item in the three-item mini-game: its sprite, hammer, crack fill, split
 * halves, reward label and optional effects, all found as named children at awake. For the local
 * seat, a click selects the item (step 1) or confirms it (step 2) by sending C2M_Little_Step. The
 * visual opening starts only when Crack is called. Crack chains StartCrack, CrackStage1 and Open
 * through coroutines and tween callbacks. The chain ends by passing jinDan.Gold to
 * FishAwardComponent.PlayBossZhuanPan and calling the parent's Hide. Reset restores the closed
 * look at awake and after each opening. JindanTransmit is a message object carrying a type, game
 * id, index and the local account id.
 */
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Passes the GameObject given to ComponentFactory into Awake.
    /// </summary>
    [ObjectSystem]
    public class JindanShowItemAwakeSystem : AwakeSystem<JindanShowItem,GameObject>
    {
        public override void Awake(JindanShowItem self, GameObject gameObject)
        {
            self.Awake(gameObject);
        }
    }

    [HideInHierarchy]
    public class JindanShowItem : Entity
    {
        private UISprite dan;
        private TweenRotation danTweenRotation;
        private GameObject dan_up;
        private GameObject dan_down;
        private UISprite crack;
        private TweenFill tweenFill;
        private TweenAlpha hammerTweenAlpha;
        private TweenPosition hammerTweenPosition;
        private TweenRotation hammerTweenRotation;

        private UILabel label;

        private TweenScale labelTweenScale;

        private TweenPosition labelTweenPosition;
        public int Index { get; set; }

        /// <summary>
        /// Decides what a click does: the first click on an item selects it, and a click on the
        /// already selected item confirms it.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Server message for the current round; it supplies GameId for requests, the label's
        /// multiplier and the gold passed on after opening.
        /// </summary>
        private M_LittleGameMsg jinDan;

        private GameObject effect;//粒子特效
        private GameObject rate_effect;//倍斜动画
        private GameObject chuizi_effect;//锤子动画
        private Transform trans;

        private CoroutineManager coroutineManager;
        private JindanShowComponent jindanShowComponent;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            this.trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            dan = trans.Find("dan").GetComponent<UISprite>();
            danTweenRotation = dan.GetComponent<TweenRotation>();
            dan_up = trans.Find("dan_up").gameObject;
            dan_down = trans.Find("dan_down").gameObject;
            crack = trans.Find("crack").GetComponent<UISprite>();
            tweenFill = trans.Find("crack").GetComponent<TweenFill>();
            hammerTweenAlpha = trans.Find("hammer").GetComponent<TweenAlpha>();
            hammerTweenPosition = trans.Find("hammer").GetComponent<TweenPosition>();
            hammerTweenRotation = trans.Find("hammer").GetComponent<TweenRotation>();
            label = trans.Find("Label").GetComponent<UILabel>();
            labelTweenScale = trans.Find("Label").GetComponent<TweenScale>();
            labelTweenPosition =  trans.Find("Label").GetComponent<TweenPosition>();
            effect = trans.Find("zajindan").gameObject;
            // rate_effect and chuizi_effect are optional children, and every later use checks them
            // for null.
            if (trans.Find("rate_effect") != null)
            {
                rate_effect = trans.Find("rate_effect").gameObject;
            }
            if (trans.Find("chuizi_effect")!=null)
            {
                chuizi_effect = trans.Find("chuizi_effect").gameObject;
            }
            // Needs a JindanShowComponent parent, which CreateWithParent in that component
            // provides.
            jindanShowComponent = GetParent<JindanShowComponent>();
           
            Reset();
        }

        public void Init(M_LittleGameMsg info)
        {
            jinDan = info;
            // Only the local player's items get a click handler, since other seats are driven
            // remotely. The handler is assigned rather than added, so repeated Init calls do not
            // stack it.
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(jindanShowComponent.PlayerPosition)) 
                ExtUIEventListener.Get(dan.gameObject).onClick = OnClickDan;
            // Shows the first entry of Bl as the multiplier, e.g. Bl[0] = 5 gives "X5"; the label
            // stays hidden until Open.
            label.text = "X" + info.Bl[0];
        }

        public void SetState(bool isSelected)
        {
            this.isSelected = isSelected;
            // Switches between two sprite names and resizes the sprite to fit the new art.
            dan.spriteName = isSelected ? "zd_02" : "zd_01";
            dan.MakePixelPerfect();
        }

        private void OnClickDan(GameObject obj)
        {
            // Confirming clears isCanSelect and stops the parent's coroutines before sending step
            // 2; the opening itself waits for a later Crack call.
            if(!jindanShowComponent.isCanSelect) return;
            if (isSelected)
            {
                jindanShowComponent.isCanSelect = false;
                jindanShowComponent.StopAllCoroutines();
                RequestSmallGameStep(jinDan.GameId, 2, Index);
            }
            else
            {
                // The selection is applied locally first, then step 1 is sent with this Index.
                jindanShowComponent.SelectJindan(this);
                RequestSmallGameStep(jinDan.GameId, 1, Index);
                MusicSoundComponent.Instance.PlaySound("sound_egg_select");
            }
        }


        public void Crack()
        {
            // Locks selection so no other item can be chosen while this one opens.
            jindanShowComponent.isCanSelect = false;
            coroutineManager.StartCoroutine(StartCrack());
        }

        /// <summary>
        /// Rocks the sprite, waits 0.5 s, then runs the crack fill; Open starts from the fill's
        /// finish callback, not from this coroutine.
        /// </summary>
        IEnumerator CrackStage1()
        {
            
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(jindanShowComponent.PlayerPosition))
            {
                MusicSoundComponent.Instance.PlaySound("sound_egg_hit");
            }
            danTweenRotation.ResetToBeginning();
            danTweenRotation.PlayForward();
            yield return new WaitForSeconds(0.5f);
            tweenFill.ResetToBeginning();
            tweenFill.PlayForward();
            tweenFill.SetOnFinished(() =>
            {
                coroutineManager.StartCoroutine(Open());
            });
        }

        IEnumerator StartCrack()
        {
            // Timeline after Crack: 0.5 s delay, then the hammer appears and swings. After 0.2 s
            // the optional effect plays, the swing reverses and CrackStage1 starts alongside.
            // After 0.4 s more the hammer fades and moves off.
            yield return new WaitForSeconds(0.5f);
            hammerTweenAlpha.gameObject.SetActive(true);
            hammerTweenRotation.PlayForward();
            yield return new WaitForSeconds(0.2f);
            if (chuizi_effect != null) {
                chuizi_effect.SetActive(true);
                chuizi_effect.GetComponent<UISpriteAnimation>().Play();
            }
            hammerTweenRotation.PlayReverse();
            coroutineManager.StartCoroutine(CrackStage1());
            yield return new WaitForSeconds(0.4f);
            if (chuizi_effect != null)
            {
                chuizi_effect.SetActive(false);
            }
            hammerTweenAlpha.ResetToBeginning();
            hammerTweenAlpha.PlayForward();
            hammerTweenPosition.ResetToBeginning();
            hammerTweenPosition.PlayForward();
        }

        IEnumerator Open()
        {
            // Waits 0.8 s after the fill finishes, swaps the whole sprite for its two halves and
            // clears the crack fill.
            yield return new WaitForSeconds(0.8f);
            dan.gameObject.SetActive(false);
            dan_up.SetActive(true);
            dan_down.SetActive(true);
            crack.fillAmount = 0;
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(jindanShowComponent.PlayerPosition))
            {
                MusicSoundComponent.Instance.PlaySound("sound_egg_open");
            }
            // Yields one frame between activating the halves and tweening the upper one.
            yield return null;

            // The upper half rises 60 units in 0.2 s. On completion the label tweens and the
            // particle effect start, and rate_effect follows only when the label's move ends.
            dan_up.transform.DOLocalMoveY(60, 0.2f).onComplete = () =>
            {
                label.gameObject.SetActive(true);
                labelTweenPosition.ResetToBeginning();
                labelTweenPosition.PlayForward();
                labelTweenScale.ResetToBeginning();
                labelTweenScale.PlayForward();
                labelTweenPosition.SetOnFinished(() =>
                {
                    if (rate_effect != null)
                    {
                        rate_effect.SetActive(true);
                        rate_effect.GetComponent<UISpriteAnimation>().Play();
                    }
                });
                effect.SetActive(true);
                effect.GetComponent<UISpriteAnimation>()?.Play();
            };
            // After 3 s the item is reset, the gold goes to the seat's FishAwardComponent and the
            // parent's Hide ends the round.
            yield return new WaitForSeconds(3f);
            Reset();
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(jindanShowComponent.PlayerPosition).GetComponent<FishAwardComponent>().PlayBossZhuanPan(jinDan.Gold,EDie_FishType.ZhaJinDan, 0, jinDan.PlayerId);
            jindanShowComponent.Hide();
        }

        public void SetDanDepth(int depth)
        {
            dan.depth = depth;
        }

        /// <summary>
        /// Closed look: full sprite with no crack fill, halves hidden with the upper half back at
        /// the origin, hammer and label hidden, and label scale at zero so its scale tween starts
        /// from nothing.
        /// </summary>
        private void Reset()
        {
            crack.fillAmount = 0;
            dan.gameObject.SetActive(true);
            dan_up.SetActive(false);
            dan_up.transform.localPosition = Vector3.zero;
            dan_down.SetActive(false);
            hammerTweenPosition.ResetToBeginning();
            hammerTweenAlpha.ResetToBeginning();
            hammerTweenAlpha.gameObject.SetActive(false);
            label.gameObject.SetActive(false);
            label.transform.localScale = Vector3.zero;
            effect.SetActive(false);
            if (rate_effect != null)
            {
                rate_effect.SetActive(false);
            }
            if (chuizi_effect!=null) {
                chuizi_effect.SetActive(false);
            }
        }

        /// <summary>
        /// Sends the local player's AccountID as RoleId; OnClickDan uses step 1 to select and step
        /// 2 to confirm.
        /// </summary>
        private void RequestSmallGameStep(long gameId, int step, int index = 0)
        {
            SessionComponent.Instance.Session.Send(new C2M_Little_Step()
            {
                RoleId = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.PlayerData.AccountID,
                LittleId = gameId,
                Step = step,
                Index = index
            });
        }
    }

    /// <summary>
    /// 添加到Message传输
    /// </summary>
    public class JindanTransmit : ITransmitMessage
    {
        public EJindanType jindanType;
        public long gameId;
        public int index;
        /// <summary>
        /// Evaluated as each instance is constructed, reading the local player's AccountID at that
        /// moment.
        /// </summary>
        public long RoleId = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.PlayerData.AccountID;

        /// <summary>
        /// EventId names this transmit type.
        /// </summary>
        public JindanTransmit()
        {
            EventId = "JindanTransmit";
        }
    }
}
