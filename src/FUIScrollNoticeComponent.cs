/*
 * Runs a scrolling banner that cycles through discount gift bag purchase records, and holds the
 * handler that forwards table announcements to the award banner. InitMsgs filters the records and
 * starts the loop. Each pass shows the last record, moves it to the front and replays the
 * transition, whose completion starts the next pass. Clicking the banner opens the discount gift
 * bag view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIScrollNoticeComponentAwakeSystem: AwakeSystem<FUIScrollNoticeComponent>
	{
		public override void Awake(FUIScrollNoticeComponent self)
		{
			self.Awake();
		}
	}
	public class FUIScrollNoticeComponent : Component
	{
		private FUIScrollNotice ScrollNotice;
		private List<M_GiftBag_Discount_Record> Msgs;

		public void Awake()
		{
			this.CreateView();
			this.ScrollNotice.bg.onClick.Add(this.OnClickBg);
			this.Init();
		}
			
		public void Init()
		{
			this.ScrollNotice.center.visible = false;
			Msgs = new List<M_GiftBag_Discount_Record>();
			this.ScrollNotice.TextComponent?.noticeTransition.Stop();
			// 1311 is the same start x that SetData sets as 1231 + 80.
			this.ScrollNotice.TextComponent.notcieText.x = 1311;
			this.ScrollNotice.TextComponent.notcieText.text = "";
		}

		public void InitMsgs(IList<M_GiftBag_Discount_Record> msgs)
		{
			FilterType(msgs);
			this.StartMove();
		}

		private void FilterType(IList<M_GiftBag_Discount_Record> msgs)
		{
			// On iOS or in English, records of Type 7 are dropped and the rest are appended to the
			// current list; elsewhere the list is replaced by a copy of the input.
			if (Define.IsIos || LanguageComponent.Instance.LanguageType == ELanguageType.EN)
			{
				for (int i = 0; i < msgs.Count; i++)
				{
					if (msgs[i].Type != 7)
					{
						Msgs.Add(msgs[i]);
					}
				}

				return;
			}
			
			Msgs = msgs.ToList();
		}
		
		private void OnClickBg()
		{
			Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().Show();
		}

		private void StartMove()
		{
			// An empty list ends the loop. With records present the count never drops, because
			// SetData re-inserts each record, so the banner keeps cycling.
			if (Msgs.Count == 0)
			{
				return;
			}
			

			this.ScrollNotice.center.visible = true;
			this.SetData();
			ScrollNotice.TextComponent.noticeTransition.ignoreEngineTimeScale = true;
			ScrollNotice.TextComponent.noticeTransition.Play(() =>
			{
				this.StartMove();
			});
		}

		private void SetData()
		{
			// Takes the last record and rotates it to the front: A, B, C shows C and leaves C, A,
			// B, so the next pass shows B.
			M_GiftBag_Discount_Record record = MessageHelper.Clone<M_GiftBag_Discount_Record>(this.Msgs[Msgs.Count - 1]);
			string price;
			// iOS is checked before language, so iOS uses its own price table with the English
			// price format even when the language is not English.
			if (Define.IsIos)
			{
				DisCountGiftBagConfig_IOS discountGiftBagConfigIOS = (DisCountGiftBagConfig_IOS)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_IOS), record.Type);
				price = ScrollNoticeLanguageId.GetPrice_EN(discountGiftBagConfigIOS.Price);
			}
			else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
			{
				DisCountGiftBagConfig_EN discountGiftBagConfigEN = (DisCountGiftBagConfig_EN)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_EN), record.Type);
				price=ScrollNoticeLanguageId.GetPrice_EN(discountGiftBagConfigEN.Price);
			}
			else
			{
				DisCountGiftBagConfig discountGiftBagConfig = (DisCountGiftBagConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig), record.Type);
				price=ScrollNoticeLanguageId.GetPrice_ID(GoldHelper.ToAbbreviationNumber(discountGiftBagConfig.Price));
			}
			
			this.ScrollNotice.TextComponent.notcieText.text = ScrollNoticeLanguageId.GetDiscountGiftBagContent(record.Name,price,GoldHelper.ToAbbreviationNumber(record.Gold,true),record.Rate+"%");
			this.ScrollNotice.TextComponent.notcieText.x = 1231+80;
			// The end position depends on the text width, so longer text travels further left; a
			// width of 1000 gives -744.
			float endX = -(this.ScrollNotice.TextComponent.notcieText.width-256);
			this.ScrollNotice.TextComponent.noticeTransition.SetValue("endpos", endX,91);
			Msgs.RemoveAt(Msgs.Count-1);
			Msgs.Insert(0,record);
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			this.ScrollNotice = FUIScrollNotice.CreateInstance();
			this.ScrollNotice.Name = "ScrollNotice";
			this.ScrollNotice.MakeFullScreenAndCenter();
			fuiComponent.Add(this.ScrollNotice,true);
		}

		private void RemoveView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiComponent.Remove("ScrollNotice");
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			Msgs.Clear();
			Msgs = null;
			
			base.Dispose();
			RemoveView();
		}
	}
	
	[MessageHandler]
	public class M2C_TableAnnouncementHandler: AMHandler<M2C_TableAnnouncement>
	{
		/// <summary>
		/// Forwards each table announcement to the award banner queue when that component exists.
		/// </summary>
		protected override ETTask Run(Session session, M2C_TableAnnouncement message)
		{
			Game.Scene.GetComponent<FUIAwardNoticeComponent>()?.AddMsg(message.Announcement);
			return ETTask.CompletedTask;
		}
	}
}
