/*
 * Drives a looping banner of discount gift-bag records. Awake keeps the FairyGUI view, and Init
 * hides the banner, creates an empty list, resets the text and starts an async request for the
 * records. InitMsgs filters the records it receives and starts the loop. Each pass, StartMove
 * shows the text for the last record, plays the scrolling transition and calls itself again from
 * the completion callback. SetData rotates the list, so the records cycle until the list is empty.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Discount_ScrollNoticeComponentAwakeSystem : AwakeSystem<Discount_ScrollNoticeComponent, FUIDiscount_ScrollNotice>
    {
        public override void Awake(Discount_ScrollNoticeComponent self, FUIDiscount_ScrollNotice main)
        {
            // Hands the view created for this component to its Awake.
            self.Awake(main);
        }
    }


    /// <summary>
    /// 折扣滚动公告类
    /// </summary>
    public class Discount_ScrollNoticeComponent : Component
    {
        /// <summary>
        /// 公告类
        /// </summary>
        FUIDiscount_ScrollNotice ScrollNotice;
        /// <summary>
        /// 通知消息类表
        /// </summary>
        List<M_GiftBag_Discount_Record> Msgs;

        /// <summary>
        /// 通过公告组件初始化该类
        /// </summary>
        /// <param name="notice"></param>
        public void Awake(FUIDiscount_ScrollNotice notice)
        {
            // Only stores the view; Init must run before InitMsgs because the iOS/English filter
            // appends to the list that Init creates.
            ScrollNotice = notice;
        }


        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // The banner stays hidden until StartMove finds at least one record.
            ScrollNotice.center.visible = false;
            Msgs = new List<M_GiftBag_Discount_Record>();
            ScrollNotice.TextComponent?.noticeTransition.Stop();
            // Parks the text at the same start position that SetData uses for every message.
            ScrollNotice.TextComponent.notcieText.x = 1356;
            ScrollNotice.TextComponent.notcieText.text = "";

            ScrollNoticeHelper.RequestDiscountGiftBagInfoForViewAsync().Coroutine();
        }

        /// <summary>
        /// 设置信息数据并开始移动滚动
        /// </summary>
        /// <param name="msgs">信息数据</param>
        public void InitMsgs(IList<M_GiftBag_Discount_Record> msgs)
        {
            FilterType(msgs);
            StartMove();
        }

        /// <summary>
        /// 过滤映射到显示在折扣公告的数据
        /// </summary>
        /// <param name="msgs"></param>
        void FilterType(IList<M_GiftBag_Discount_Record> msgs)
        {
            //过滤IOS服数据
            if (Define.IsIos || LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                // On iOS or in English, records whose Type equals MatchType.IOS are dropped, and
                // the rest are appended to the existing list.
                for (int i = 0; i < msgs.Count; i++)
                {
                    if (msgs[i].Type != (int)MatchType.IOS)
                    {
                        Msgs.Add(msgs[i]);
                    }
                }
            }
            else
            {
                // Other platforms keep every record, and the list is replaced with a copy of the
                // input.
                Msgs = msgs.ToList();
            }
        }

        /// <summary>
        /// 开始滚动
        /// </summary>
        void StartMove()
        {
            // An empty list ends the loop and leaves the banner hidden. SetData never shrinks the
            // list, so once it has records the loop keeps replaying them.
            if (Msgs.Count == 0) { return; }
            ScrollNotice.center.visible = true;
            SetData();
            // The scroll keeps its own pace even when Time.timeScale is changed.
            ScrollNotice.TextComponent.noticeTransition.ignoreEngineTimeScale = true;
            ScrollNotice.TextComponent.noticeTransition.Play(()=> 
            {
                StartMove();
            });
        }



        /// <summary>
        /// 设置
        /// </summary>
        void SetData()
        {
            // Works on a clone, and that clone is the copy that goes back into the list.
            var msg = MessageHelper.Clone(Msgs[Msgs.Count - 1]);
            string content;

            // The price config table is chosen by platform and then language, keyed by the
            // record's Type. The iOS and English tables use the English price text, and the
            // default table uses the abbreviated number with GetPrice_ID.
            if (Define.IsIos)
            {
                content = ScrollNoticeLanguageId.GetPrice_EN((Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_IOS), (int)msg.Type) as DisCountGiftBagConfig_IOS).Price);
            }                
            else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                content = ScrollNoticeLanguageId.GetPrice_EN((Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_EN), (int)msg.Type) as DisCountGiftBagConfig_EN).Price);
            }                
            else
            {
                content = ScrollNoticeLanguageId.GetPrice_ID(GoldHelper.ToAbbreviationNumber(
                        (Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig), (int)msg.Type) as DisCountGiftBagConfig).Price
                    ));
            }
            
            //字符赋值
            ScrollNotice.TextComponent.notcieText.text = ScrollNoticeLanguageId.GetDiscountGiftBagContent(msg.Name
                                                                                                        , content
                                                                                                        , GoldHelper.ToAbbreviationNumber(msg.Gold, true)
                                                                                                        , (msg.Rate).ToString() + "%");

            // Each message starts from the same x before scrolling.
            ScrollNotice.TextComponent.notcieText.x = 1356;

            // The end position depends on the text width, so longer text scrolls further left. For
            // example, width 1000 gives -(1000 - 306) = -694.
            float endpos = -(ScrollNotice.TextComponent.notcieText.width - 306);
            ScrollNotice.TextComponent.noticeTransition.SetValue("endpos", endpos, 47);

            // Moves the shown record to the front. For [A,B,C] the display order is C, B, A, then
            // C again.
            Msgs.RemoveAt(Msgs.Count - 1);
            Msgs.Insert(0, msg);
        }


        public override void Dispose()
        {
            // A second Dispose call returns here without running base disposal again.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

    }
}
