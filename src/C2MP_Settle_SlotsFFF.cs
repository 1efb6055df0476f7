/*
 * Sends a bet amount and a type from the client to a map actor as message number 10222, with Bet
 * on field 1, Type on field 2, RpcId on field 90 and ActorId on field 91. Here ActorId uses tag
 * 728 (field 91), not field 94 as in the FreeGame requests, so tag numbers are not interchangeable
 * between these classes. Zero values are omitted on write and restored by the reset in MergeFrom.
 */
using System;
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10222)]
	public class C2MP_Settle_SlotsFFF : Google.Protobuf.IMessage, IActorMapMessage
	{
		private int rpcId_;
		private long actorId_;
		private long bet_;
		private int type_;

		public static MessageParser<C2MP_Settle_SlotsFFF> Parser => _parser;

		private static readonly MessageParser<C2MP_Settle_SlotsFFF> _parser = new MessageParser<C2MP_Settle_SlotsFFF>(() => (C2MP_Settle_SlotsFFF)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsFFF)));

		public int RpcId
		{
			get { return rpcId_; }
			set {rpcId_ = value;}
		}
		
		public long ActorId
		{
			get { return actorId_; }
			set {actorId_ = value;}
		}

		public long Bet {
			get { return bet_; }
			set {bet_ = value;}
		}

		public int Type {
			get { return type_; }
			set {type_ = value;}
		}

		public C2MP_Settle_SlotsFFF()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			// Bet is written as a plain int64 varint under tag 8; it is not zigzag-encoded, so a
			// negative bet takes 10 value bytes.
			if (Bet != 0) {
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (Type != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Type);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				// Bytes 216,5 are tag 728 (field 91, varint wire type), which MergeFrom matches in
				// its case 728.
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			// For example, a Bet of 500 costs 1 tag byte plus 2 value bytes, 3 in all.
			if (Bet != 0) {
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Type != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			Bet = 0;
			Type = 0;
			RpcId = 0;
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Bet = input.ReadInt64();
						break;
					}
					case 16: {
						Type = input.ReadInt32();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						ActorId = input.ReadInt64();
						break;
					}
					default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
