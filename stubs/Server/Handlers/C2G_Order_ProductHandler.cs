// Stand-in for the game server: a store purchase handed on with its receipt (the store stand-in pays
// only where a test approves it: TestStore.ApprovePurchases). The product is the row of the client's
// tables whose Point is its id: a shop pack (GoogleShopConfig: GoldNum and ExtraGoldNum, VipExp), a
// gift bag (GiftBagConfig: NowGoldNum; row 1 the first charge, its bit in GiftBag; rows 5 to 7 the
// monthly, super and weekly cards: MonthlyCardConfig's Gold and VipExp, and 30, 30 or 7 days more in
// TimeStamp1..3) or a discount gift bag (DisCountGiftBagConfig: Point_1 BaseGoldNum, Point_2 a box of
// BoxGoldList at a random step; both vipExp and one of its purchases, and a record for the scrolling
// notice), each in the three forms of the table. A transaction is credited once (State 2; 1 when seen
// before), the store's purchase consumed (so no later server credits it), added to LobbyPlayer.Bought
// and pushed as G2C_Order (ShopEvent) with its rewards (RewardSourceType.Order, and the VIP reward for
// a VIP level crossed). A product no table sells, or a receipt the store did not issue for that order
// of that product to this account (StorePurchases: its obfuscatedAccountId, the player id), or one
// consumed, is refused as not paid (200901).
using System;
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public class C2G_Order_ProductHandler : Handler<C2G_Order_Product, G2C_Order_Product>
	{
		public const int Repeated = 1;
		public const int Credited = 2;

		private static readonly Random random = new Random();

		private sealed class Product
		{
			public int Id;
			public long Gold;
			public long VipExp;
			/// <summary>The gift bag's row (the first charge 1, the cards 5 to 7), 0 for another product.</summary>
			public int GiftBag;
			/// <summary>A discount gift bag's base gold, 0 for another product.</summary>
			public long DiscountBase;
			/// <summary>A discount box's gold steps, null for another product.</summary>
			public long[] Box;
		}

		protected override void Run(ServerSession session, C2G_Order_Product request, G2C_Order_Product response)
		{
			if (session.Server.OrdersCredited.Contains(request.TransactionID))
			{
				response.State = Repeated;
				return;
			}
			Product product = Find(request.ProductId);
			if (product == null || !UnityEngine.Purchasing.StorePurchases.Issued(request.TransactionID, request.PackageName, request.ProductId, request.PurchaseToken, session.AccountId.ToString()))
			{
				response.Error = LobbyFeatures.ERR_OrderNotPaid;
				return;
			}
			UnityEngine.Purchasing.StorePurchases.Consume(request.PurchaseToken);
			session.Server.OrdersCredited.Add(request.TransactionID);
			response.State = Credited;
			LobbyPlayer player = session.Server.PlayerOf(session);
			G2C_Order order = new G2C_Order { IsVerifySuccess = true, ProductId = request.ProductId, TransactionID = request.TransactionID };
			long gold = product.Gold;
			if (product.Box != null)
			{
				order.ZhuanPanNum = 1;
				order.ZhuanPanIndex = random.Next(product.Box.Length);
				gold = product.Box[order.ZhuanPanIndex];
				order.ZhuanPanReward = LobbyFeatures.Give(player, RewardSourceType.Order, gold);
				order.Reward = new M_Rewardss { Rewardss = { new M_Rewards { Type = RewardSourceType.Order } } };
			}
			else
			{
				order.Reward = LobbyFeatures.Give(player, RewardSourceType.Order, gold);
			}
			if (product.VipExp > 0)
			{
				M_Rewards vipUp = Progress.AddVipExp(player, product.VipExp);
				order.Reward.Rewardss[0].Rewards.Add(new M_Reward { Type = EGoodType.EVipExp, DiffValue = product.VipExp, FinalValue = player.Info.VipExp });
				if (vipUp != null)
				{
					order.Reward.Rewardss.Add(vipUp);
				}
			}

			long now = LobbyFeatures.Now;
			switch (product.GiftBag)
			{
				case (int) EGiftBagType.FirstCharge:
					player.Info.GiftBag |= (int) EGiftBagType.FirstCharge;
					break;
				case 5:
					player.Info.TimeStamp1 = Math.Max(player.Info.TimeStamp1, now) + TimeSpan.FromDays(30).Ticks;
					break;
				case 6:
					player.Info.TimeStamp2 = Math.Max(player.Info.TimeStamp2, now) + TimeSpan.FromDays(30).Ticks;
					break;
				case 7:
					player.Info.TimeStamp3 = Math.Max(player.Info.TimeStamp3, now) + TimeSpan.FromDays(7).Ticks;
					break;
			}
			if (product.DiscountBase > 0)
			{
				Dictionary<int, int> bought = session.Server.FeaturesOf(session).DiscountBought;
				bought[product.Id] = bought.GetValueOrDefault(product.Id) + 1;
				session.Server.DiscountOrders.Add(new M_GiftBag_Discount_Record
				{
					Name = player.Info.SName, Type = product.Id, Gold = gold, Rate = (int) (gold * 100 / product.DiscountBase),
				});
			}
			player.Bought.Add(request.ProductId);
			session.Send(order);
		}

		/// <summary>The product whose id is the Point of a row of the client's product tables, or null.</summary>
		private static Product Find(string id)
		{
			return Find<GoogleShopConfig>(id, r => r.Point, r => Shop(r.Id, r.GoldNum + r.ExtraGoldNum, r.VipExp))
				?? Find<GoogleShopConfig_EN>(id, r => r.Point, r => Shop(r.Id, r.GoldNum + r.ExtraGoldNum, r.VipExp))
				?? Find<GoogleShopConfig_IOS>(id, r => r.Point, r => Shop(r.Id, r.GoldNum + r.ExtraGoldNum, r.VipExp))
				?? Find<GiftBagConfig>(id, r => r.Point, r => GiftBag(r.Id, r.NowGoldNum))
				?? Find<GiftBagConfig_EN>(id, r => r.Point, r => GiftBag(r.Id, r.NowGoldNum))
				?? Find<GiftBagConfig_IOS>(id, r => r.Point, r => GiftBag(r.Id, r.NowGoldNum))
				?? Find<DisCountGiftBagConfig>(id, r => r.Point_1, r => Discount(r.Id, r.BaseGoldNum, r.vipExp, null))
				?? Find<DisCountGiftBagConfig>(id, r => r.Point_2, r => Discount(r.Id, r.BaseGoldNum, r.vipExp, r.BoxGoldList))
				?? Find<DisCountGiftBagConfig_EN>(id, r => r.Point_1, r => Discount(r.Id, r.BaseGoldNum, r.vipExp, null))
				?? Find<DisCountGiftBagConfig_EN>(id, r => r.Point_2, r => Discount(r.Id, r.BaseGoldNum, r.vipExp, r.BoxGoldList))
				?? Find<DisCountGiftBagConfig_IOS>(id, r => r.Point_1, r => Discount(r.Id, r.BaseGoldNum, r.vipExp, null))
				?? Find<DisCountGiftBagConfig_IOS>(id, r => r.Point_2, r => Discount(r.Id, r.BaseGoldNum, r.vipExp, r.BoxGoldList));
		}

		private static Product Find<T>(string id, Func<T, string> point, Func<T, Product> product) where T : IConfig
		{
			T row = LobbyRules.Rows<T>().Find(r => point(r) == id);
			return row == null? null : product(row);
		}

		private static Product Shop(long id, long gold, long vipExp)
		{
			return new Product { Id = (int) id, Gold = gold, VipExp = vipExp };
		}

		/// <summary>A gift bag; the cards' gold and VIP experience are MonthlyCardConfig's (rows 1 to 3 for gift bags 5 to 7).</summary>
		private static Product GiftBag(long id, long gold)
		{
			MonthlyCardConfig card = id >= 5 && id <= 7? LobbyRules.Row<MonthlyCardConfig>(id - 4) : null;
			return new Product { Id = (int) id, Gold = card?.Gold ?? gold, VipExp = card?.VipExp ?? 0, GiftBag = (int) id };
		}

		/// <summary>A discount gift bag: its base gold, or (with the box's steps) a box.</summary>
		private static Product Discount(long id, long baseGold, long vipExp, long[] box)
		{
			return new Product { Id = (int) id, Gold = baseGold, VipExp = vipExp, DiscountBase = baseGold, Box = box };
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>The store transactions credited (C2G_Order_Product).</summary>
		public readonly HashSet<string> OrdersCredited = new HashSet<string>();
	}
}
