/*
 * Drives the scratch-card small game shown on a cannon. OpenView stores the server's
 * M_LittleGameMsg and starts a timed chain of coroutines: intro effect, hand scratch, highlighting
 * the numbers that match the won multipliers, showing each multiplier, then counting the total
 * gold into the player's score. After that, HideView resets the view and hands the total to
 * FishAwardComponent. The local player requests the scratch by clicking the cover, or
 * automatically after 3 s with auto fire on, which sends step 2; PlayOtherPlayerAnimation starts
 * the reveal. isCanGua and isCanOpen gate both entry points, and Reset clears them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    [HideInHierarchy]
    public class ScratchCardComponent:Component
    {
        private GameObject ShadeMap;     //遮罩
        private GameObject RateNulLabelManager; //8个倍率8个空
        private GameObject TotalGold;   //总金币
        private GameObject SingleBlManager;          //单一倍率
        private UILabel TotalGold_Label;
        private GameObject particle_ready;    //准备动画
        private GameObject main;   //主画面
        private GameObject gua;    //手
        private WaitForSeconds wait_Time; //2.5秒时间
        /// <summary>
        /// Message of the card currently open. OpenView sets it, and every later step reads it.
        /// </summary>
        private M_LittleGameMsg m_info;
        private bool isCanGua;   //可刮
        private bool isCanOpen;  //可开始
        private Transform trans;
        private CoroutineManager coroutineManager;
        /// <summary>
        /// The seat this cannon belongs to, looked up once in Awake.
        /// </summary>
        private Player player;
        /// <summary>
        /// The parent must be a CannonShow with a "ui_scratch_card" child; the player is found from
        /// the parent's seat.
        /// </summary>
        public void Awake()
        {
            GameObject = GetParent<CannonShow>().Transform.Find("ui_scratch_card").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            ShadeMap = trans.Find("Animation/ShadeMap").gameObject;
            RateNulLabelManager = trans.Find("Animation/RateNulLabelManager").gameObject;
            TotalGold = trans.Find("Animation/TotalGold").gameObject;
            SingleBlManager = trans.Find("Animation/SingleBlManager").gameObject;
            TotalGold_Label = TotalGold.transform.Find("total_gold_label").GetComponent<UILabel>();
            particle_ready = trans.Find("guaguaka").gameObject;
            main = trans.Find("Animation").gameObject;
            gua = trans.Find("guaguaka_ca").gameObject;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(GetParent<CannonShow>().PlayerPosition);

            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                trans.localEulerAngles = Vector3.forward * 180;
            }

            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SmallGame;

            // Layering relative to FishSortOrder.SmallGame: the panel sits at the base, hand parts
            // named "fanzhuan" at +3 and other hand parts at +4. The multiplier and total panels
            // sit at +4 with their backgrounds at +3, and the intro particles at +2, except "jb
            // (1)" at +3.
            for (int i = 0; i < gua.transform.childCount; i++)
            {
                if (gua.transform.GetChild(i).name.Contains("fanzhuan"))
                {
                    gua.transform.GetChild(i).GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 3;
                }
                else
                    gua.transform.GetChild(i).GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 4;
            }
            
            //设置显式的变量
            SingleBlManager.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SmallGame + 4;
            // Exactly three slots, single_bl_0 to single_bl_2, are expected. PlayBlAppearAnimation
            // also fills children by index, so Bl must not have more entries than SingleBlManager
            // has children.
            for (int i = 0; i < 3; i++)
            {
                Transform  each = SingleBlManager.transform.Find("single_bl_" + i);
                each.Find("ggk_ui_01").GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 3;
                each.Find("ggk_ui_01/Ui_1").GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 3;
            }
            TotalGold.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.SmallGame + 4;
            TotalGold.transform.Find("ggk_ui_02").GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 3;
            TotalGold.transform.Find("ggk_ui_02/Ui_2").GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 3;
            
            for (int i = 0; i < particle_ready.transform.childCount; i++)
            {
                if (particle_ready.transform.GetChild(i).name.Contains("jb (1)"))
                    particle_ready.transform.GetChild(i).GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 3;
                else
                    particle_ready.transform.GetChild(i).GetComponent<Renderer>().sortingOrder = FishSortOrder.SmallGame + 2;
            }
        }
        //初始化
        public void Init()
        {
            // Every part stays hidden until OpenView.
            GameObject.SetActive(false);
            main.SetActive(false);
            gua.SetActive(false);
            particle_ready.SetActive(false);

            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                // Only the local player gets the click handler. isCanGua is cleared before
                // sending, so repeated clicks send a single step request.
                UIEventListener.Get(ShadeMap).onClick = (GameObject obj) => {
                    if (isCanGua)
                    {
                        isCanGua = false;
                        RequestTransmit(m_info.GameId);
                    }
                };
            }
        }

        private void RequestSmallGameStep(long gameId,int step)
        {
            SessionComponent.Instance.Session.Send(new C2M_Little_Step()
            {
                RoleId = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.PlayerData.AccountID,
                LittleId = gameId,
                Step = step,
            });
        }

        /// <summary>
        /// Returns true only once per opened card, and only when the view is active and the intro
        /// has finished. isCanOpen is then cleared, so later calls return false until the next
        /// card.
        /// </summary>
        public bool PlayOtherPlayerAnimation()
        {
            if (!GameObject.activeSelf)
                return false;
            if (isCanOpen)
            {
                coroutineManager.StartCoroutine(PlayHandAnimation());
                isCanOpen = false;
                return true;
            }
            return false;
        }

        //界面打开
        public void OpenView(M_LittleGameMsg info)
        {
            GameObject.SetActive(true);

            // The cover is clickable only for the local player without auto fire. With auto fire
            // on, it stays disabled and AutoFireAutoPlay sends the step after 3 s.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                if (player.InfoInGameUser.IsAutoFireOpen)
                {
                    ShadeMap.transform.GetComponent<BoxCollider>().enabled = false;
                    coroutineManager.StartCoroutine(AutoFireAutoPlay());
                }
                else
                    ShadeMap.transform.GetComponent<BoxCollider>().enabled = true;
            }
            else
                ShadeMap.transform.GetComponent<BoxCollider>().enabled = false;

            // These coroutines start before m_info is set. This works because they read it only
            // after their first wait.
            coroutineManager.StartCoroutine(PlayBeginAnimation());
            m_info = info;
            InitCard();
        }

        //初始化数据
        private void InitCard()
        {
            ShadeMap.SetActive(true);
            TotalGold.SetActive(false);
            UtilExtend.HideAllChild(SingleBlManager.transform);
            // The 2.5 s pause between starting the gold count and hiding the view.
            wait_Time = new WaitForSeconds(2.5f);
            SetData();
        }

        //播放最开始动画
        private IEnumerator PlayBeginAnimation()
        {
            particle_ready.SetActive(true);

            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_guaguaka_ready");
            }

            // isCanGua and isCanOpen become true 2.2 s after opening, so earlier clicks or calls
            // do nothing.
            yield return new WaitForSeconds(1.2f);
            main.SetActive(true);
            yield return new WaitForSeconds(1f);
            isCanGua = true;
            isCanOpen = true;
        }

        //设置倍率
        private void SetData()
        {
            // Fills the first TenNum.Count labels and resets the colour and size that
            // ComputeRateColor set on the previous card.
            for (int i = 0; i < m_info.TenNum.Count; i++)
            {
                Transform obj = RateNulLabelManager.transform.GetChild(i);
                obj.GetComponent<UILabel>().text = "x" + m_info.TenNum[i];
                obj.GetComponent<UILabel>().color = Color.black;
                obj.localScale = Vector3.one;
            }
        }

        //播放手的动画，也即开始刮
        private IEnumerator PlayHandAnimation()
        {
            // Timeline: hand shown at 0 s, cover removed at 0.1 s, hand hidden at 2.5 s, then the
            // matching numbers are highlighted.
            gua.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                coroutineManager.StartCoroutine(PlaySoundGua());
            }
            ShadeMap.SetActive(false);
            yield return new WaitForSeconds(2.4f);
            gua.SetActive(false);
            coroutineManager.StartCoroutine(PlayRateChangeColor());
        }

        //刮刮乐音乐
        private IEnumerator PlaySoundGua()
        {
            // Five scratch sounds 0.5 s apart, starting 0.1 s in, play during the hand animation.
            yield return new WaitForSeconds(0.1f);
            MusicSoundComponent.Instance.PlaySound("sound_guaguaka_gua_1");
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_guaguaka_gua_1");
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_guaguaka_gua_1");
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_guaguaka_gua_1");
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_guaguaka_gua_1");
        }

        //变色，也即和那三个倍率相匹配的数进行变色
        private IEnumerator PlayRateChangeColor()
        {
            ComputeRateColor();
            yield return new WaitForSeconds(0.2f);

            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_guaguaka_win");
            }
              
            coroutineManager.StartCoroutine(PlayBlAppearAnimation());
        }

        //刮中的倍率出现动画
        private IEnumerator PlayBlAppearAnimation()
        {
            for (int i = 0; i < m_info.Bl.Count; i++)
            {
                Transform obj = SingleBlManager.transform.GetChild(i);
                obj.Find("bl_label").GetComponent<UILabel>().text = "x" + m_info.Bl[i];
                obj.gameObject.SetActive(true);

                // Each multiplier slides in, then plays back out 1 s after arriving. The finish
                // callback is replaced with an empty one so the reverse does not start another
                // reverse.
                var tween = obj.GetComponent<TweenPosition>();
                tween.delay = 0;
                tween.PlayForward();
                tween.SetOnFinished(() =>
                {
                    tween.delay = 1;
                    tween.PlayReverse();
                    tween.SetOnFinished(() => { });
                });
            }
            // After 2 s all slots are hidden, whatever the tween state, and the total is shown.
            yield return new WaitForSeconds(2);
            UtilExtend.HideAllChild(SingleBlManager.transform);
            coroutineManager.StartCoroutine(PlayTotalGoldAppearAnimation());
        }

        //总金币出现动画
        private IEnumerator PlayTotalGoldAppearAnimation()
        {
            TotalGold.SetActive(true);
            TotalGold_Label.text = GoldHelper.ToCommasNumber(m_info.Gold);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlayCanStopSound("sound_guaguaka_settle");
            }

            yield return new WaitForSeconds(1f);

            // Counts the label from Gold down to 0 over 1.5 s. Each step credits the drop since
            // the previous step, so the credits add up to Gold. Example: Gold 1000 with steps
            // 1000, 600, 0 credits 400 and then 600.
            double pre = m_info.Gold;
            DOTween.To(() =>
            {
                return pre;
            }, (value) =>
            {
                TotalGold_Label.text = GoldHelper.ToCommasNumber(value);
                player.InfoInGameUser.AddScoreWithGuaGuaKa(pre - value);
                player.UpdateScore();
                pre = value;
            },0,1.5f).SetEase(Ease.Linear);
            // The 2.5 s wait outlasts the 1.5 s count before the view is hidden.
            yield return wait_Time;
            HideView();
        }


        private void HideView()
        {
            // Reset stops every coroutine, including the one that called HideView, but the rest of
            // this method still runs because it is a plain call.
            MusicSoundComponent.Instance.StopCanStopSound("sound_guaguaka_settle");
            Reset();
            player.GetComponent<SmallGameComponent>().UpdateSmallGame();
            // The total is passed with notice id 0 and the card owner's PlayerId.
            player.GetComponent<FishAwardComponent>().PlayBossZhuanPan(m_info.Gold, EDie_FishType.GuaGuaKa, 0, m_info.PlayerId);
        }

        //设置为初始位置的状态
        public void Reset()
        {
            // Puts the view back to its state before opening. Clearing both flags blocks clicks
            // and PlayOtherPlayerAnimation until the next OpenView finishes its intro.
            coroutineManager.StopAllCoroutines();

            GameObject.SetActive(false);
            main.transform.localScale = Vector3.one;
            main.SetActive(false);
            gua.SetActive(false);
            particle_ready.SetActive(false);
            ShadeMap.SetActive(true);
            isCanGua = false;
            isCanOpen = false;
        }

        private IEnumerator AutoFireAutoPlay()
        {
            ShadeMap.transform.GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(3);
            RequestTransmit(m_info.GameId);
        }

        /// <summary>
        /// Highlights every TenNum label that equals any won multiplier, in the highlight colour
        /// and enlarged 1.5×. Example: TenNum 2, 5, 5, 8 with Bl 5 highlights labels 1 and 2.
        /// </summary>
        private void ComputeRateColor()
        {
            for (int i = 0; i < m_info.Bl.Count; i++)
            {
                for (int j = 0; j < m_info.TenNum.Count; j++)
                {
                    if (m_info.TenNum[j] == m_info.Bl[i])
                    {
                        RateNulLabelManager.transform.GetChild(j).GetComponent<UILabel>().color = new Color(1, 0, 216f / 255f, 1);
                        RateNulLabelManager.transform.GetChild(j).localScale = new Vector3(1.5f, 1.5f, 1.5f);
                    }
                }
            }
        }

        /// <summary>
        /// Step 2 is the scratch request, sent both for the click and for auto fire.
        /// </summary>
        private void RequestTransmit(long gameId)
        {
            RequestSmallGameStep(gameId, 2);
        }
    }

    //刮刮卡打开信息
    public class GuaGuaKaInfo
    {
        public EPlayerPosition pos;
        public M_GuaGuaKa info;
    }

    //刮刮卡传送
    public class GuaGuaKaTransmit : ITransmitMessage
    {
        public GuaGuaKaTransmit()
        {
            EventId = "GuaGuaKaTransmit";
        }
        public long gameId;
        /// <summary>
        /// Set when the object is created, so Self's PlayerData must already exist at that point.
        /// </summary>
        public long RoleId = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.PlayerData.AccountID;
    }
}
