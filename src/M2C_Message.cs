/*
 * Defines three protobuf wire messages for a slots free-game exchange: a request that carries only
 * RPC and actor ids, a response, and a result record that the response embeds as its field 2. Each
 * type hand-writes the proto3 encoding. WriteTo emits only non-default fields. CalculateSize must
 * count exactly the same bytes, because the length prefix of an embedded message comes from it.
 * MergeFrom resets every field and then reads tags until the stream ends. Each Parser fetches
 * instances from MessagePool, so the reset keeps a previous use's values from leaking into a new
 * one.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10224)]
	public class M_Slots_FFF_Info : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// The factory fetches a pooled instance instead of constructing one; MergeFrom then clears
		/// whatever that object held before.
		/// </summary>
		private static readonly MessageParser<M_Slots_FFF_Info> _parser = new MessageParser<M_Slots_FFF_Info>(() => (M_Slots_FFF_Info)MessagePool.Instance.Fetch(typeof(M_Slots_FFF_Info)));
		public static MessageParser<M_Slots_FFF_Info> Parser => _parser;

		/// <summary>
		/// Tag 10 is field 1 with wire type 2, so the codec writes Result as one packed
		/// length-delimited block; an empty list writes nothing.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);
		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get => this.result_;
			set => this.result_ = value;
		}

		public int Multiple { get; set; }

		public long Gold { get; set; }

		public int Overall { get; set; }

		public int IsTakeAll { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			this.result_.WriteTo(output, _repeated_result_codec);
			// Zero values are skipped, proto3 style; a reader that reset its fields gets 0 back,
			// so zero and absent look the same on the wire.
			if (this.Multiple != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Multiple);
			}
			if (this.Gold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(this.Gold);
			}
			if (this.Overall != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(this.Overall);
			}
			if (this.IsTakeAll != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(this.IsTakeAll);
			}
		}

		/// <summary>
		/// Each scalar costs a one-byte tag, since fields 2 to 5 are below 16, plus its varint. For
		/// example, Gold = 300 adds 1 + 2 = 3 bytes, and a negative int32 takes 10 varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			size += this.result_.CalculateSize(_repeated_result_codec);
			if (this.Multiple != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Multiple);
			}
			if (this.Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			if (this.Overall != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Overall);
			}
			if (this.IsTakeAll != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.IsTakeAll);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clearing matters because instances are reused from the pool, and the repeated field
			// would otherwise append to old entries.
			this.result_.Clear();
			this.Multiple = 0;
			this.Gold = 0;
			this.Overall = 0;
			this.IsTakeAll = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags are skipped rather than rejected, so fields this reader does
					// not know are ignored.
					default:
						input.SkipLastField();
						break;
					// Tag 8 is a single unpacked varint for field 1 and tag 10 a packed block;
					// accepting both lets either encoding fill Result.
					case 8:
					case 10:
						this.result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 16:
						this.Multiple = input.ReadInt32();
						break;
					case 24:
						this.Gold = input.ReadInt64();
						break;
					case 32:
						this.Overall = input.ReadInt32();
						break;
					case 40:
						this.IsTakeAll = input.ReadInt32();
						break;
				}
			}
		}
	}


	[ETModel.Message(10225)]
	public class C2MP_FreeGame_SlotsFaFaFa : Google.Protobuf.IMessage, IActorMapRequest , IMessage
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsFaFaFa> _parser = new MessageParser<C2MP_FreeGame_SlotsFaFaFa>(() => (C2MP_FreeGame_SlotsFaFaFa)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsFaFaFa)));
		public static MessageParser<C2MP_FreeGame_SlotsFaFaFa> Parser => _parser;

		public int RpcId { get; set; }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (this.RpcId != 0)
			{
				// These fields use high field numbers with two-byte raw tags. Bytes 208,5 decode
				// as varint 720 (field 90, varint), and 240,5 as 752 (field 94), matching the
				// cases in MergeFrom; the 2 in CalculateSize counts those tag bytes.
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.RpcId = 0;
			this.ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10226)]
	public class MP2C_FreeGame_SlotsFaFaFa : Google.Protobuf.IMessage, IActorMapResponse , IMessage
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsFaFaFa> _parser = new MessageParser<MP2C_FreeGame_SlotsFaFaFa>(() => (MP2C_FreeGame_SlotsFaFaFa)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsFaFaFa)));
		public static MessageParser<MP2C_FreeGame_SlotsFaFaFa> Parser => _parser;

		public int RpcId { get; set; }
		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get => this.message_;
			set => this.message_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public int State { get; set; }

		public M_Slots_FFF_Info FreeGame { get; set; }

		public int RemainingCount { get; set; }
		public long TotalGold { get; set; }

		//中奖公告奖池id (awardId)
		public long AwardNoticeId { get; set; }

		/// <summary>
		/// Body fields 1 to 5 are written before the RPC fields 90 to 92; CalculateSize sums them
		/// in another order, which gives the same total.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.State);
			}
			// Tag 18 is field 2 with wire type 2; WriteMessage prefixes the nested record with the
			// size its own CalculateSize returns.
			if (this.FreeGame != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(this.FreeGame);
			}
			if (this.RemainingCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(this.RemainingCount);
			}
			if (this.TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(this.TotalGold);
			}
			if (this.AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(this.AwardNoticeId);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			// Message is never null because the setter rejects null and MergeFrom resets the field
			// to an empty string, so reading Length does not throw.
			if (this.Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.FreeGame != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(this.FreeGame);
			}
			if (this.RemainingCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.RemainingCount);
			}
			if (this.TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.TotalGold);
			}
			if (this.AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.AwardNoticeId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.State = 0;
			// The old nested record goes back to the pool before the reference is dropped; a
			// following field 2 then gets an instance built with new, not a pooled one.
			if (this.FreeGame != null)
			{
				MessagePool.Instance.Recycle(this.FreeGame);
			}
			this.FreeGame = null;
			this.RemainingCount = 0;
			this.TotalGold = 0;
			this.AwardNoticeId = 0;
			this.RpcId = 0;
			this.Error = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.State = input.ReadInt32();
						break;
					case 18:
						// A second occurrence of field 2 is read into the same object, but that
						// object's MergeFrom resets it first, so the last occurrence wins instead
						// of merging.
						if (this.FreeGame == null)
						{
							this.FreeGame = new M_Slots_FFF_Info();
						}
						input.ReadMessage(this.FreeGame);
						break;
					case 24:
						this.RemainingCount = input.ReadInt32();
						break;
					case 32:
						this.TotalGold = input.ReadInt64();
						break;
					case 40:
						this.AwardNoticeId = input.ReadInt64();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.Error = input.ReadInt32();
						break;
					// 738 is field 92 with wire type 2, written as bytes 226,5.
					case 738:
						this.Message = input.ReadString();
						break;
				}
			}
		}
	}
}
