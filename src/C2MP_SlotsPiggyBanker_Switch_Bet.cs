/*
 * Encodes and decodes a request that carries a bet amount next to the RPC and actor ids. Bet uses
 * field 1 with a one-byte tag. The ids use fields 90 and 91 with two-byte tags. MergeFrom zeroes
 * all three before reading. WriteTo and CalculateSize each skip zero values, and their orders
 * differ, which is harmless because sizes only add up.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10443)]
	public class C2MP_SlotsPiggyBanker_Switch_Bet: pb::IMessage, IActorMapRequest
	{
		private int rpcId_;

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;

		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private long bet_;

		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		public static pb::MessageParser<C2MP_SlotsPiggyBanker_Switch_Bet> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<C2MP_SlotsPiggyBanker_Switch_Bet> _parser = new pb::MessageParser<C2MP_SlotsPiggyBanker_Switch_Bet>(() => (C2MP_SlotsPiggyBanker_Switch_Bet)MessagePool.Instance.Fetch(typeof(C2MP_SlotsPiggyBanker_Switch_Bet)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				// Tag 8 is field 1, wire type 0. Its single byte is why CalculateSize adds 1
				// rather than 2 for Bet.
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (actorId_ != 0L)
			{
				// 216,5 is tag 728 (88 + 5×128), which is field 91, and the case at 728 in
				// MergeFrom reads it back.
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;

			if (RpcId != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Bet != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(Bet);
			}
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Every field is zeroed first, so a Bet of 0 that was never sent reads as 0 rather
			// than a stale value.
			this.bet_ = 0L;
			this.rpcId_=0;
			this.actorId_=0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
                        this.Bet = input.ReadInt64();
						continue;
					case 720u:
                        this.RpcId = input.ReadInt32();
						continue;
					case 728u:
						this.ActorId = input.ReadInt64();
						continue;
				}
				input.SkipLastField();
			}
		}
	}
}
