/*
 * Protobuf messages for a card game's bet, open, gourd switch, test and settle exchanges, written
 * by hand against Google.Protobuf's low-level streams. Each class pairs WriteTo with
 * CalculateSize, which must count exactly the bytes WriteTo emits, and MergeFrom reads them back;
 * the static Parser builds instances through MessagePool.Instance.Fetch. The ETModel.Message
 * attribute gives each class its opcode. Zero numbers, empty strings and empty lists are never
 * written, so the reader sees them as their defaults.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Carries only RpcId and ActorId, so a bet with both at zero serializes to zero bytes.
	/// </summary>
	[ETModel.Message(10685)]
	public class C2MP_PAMAN_Bet : Google.Protobuf.IMessage, IActorMapRequest
	{
		/// <summary>
		/// The parser's factory fetches instances from MessagePool.Instance instead of calling new,
		/// which is why MergeFrom starts by zeroing every field.
		/// </summary>
		private static readonly MessageParser<C2MP_PAMAN_Bet> _parser = new MessageParser<C2MP_PAMAN_Bet>(() => (C2MP_PAMAN_Bet)MessagePool.Instance.Fetch(typeof(C2MP_PAMAN_Bet)));
		public static MessageParser<C2MP_PAMAN_Bet> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				// Tag 720 is field 90 with wire type 0 (90 << 3 | 0), written as the varint bytes
				// 208, 5: 720 & 127 = 80, plus the continuation bit 128 gives 208, and 720 >> 7 =
				// 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				// Tag 744 is field 93 << 3, as varint bytes 232, 5 (744 - 640 = 104, + 128 = 232).
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// The 2 counts the two tag bytes and ComputeInt32Size the value's varint: RpcId 1
				// adds 3 bytes, while a negative RpcId adds 12, because int32 is sign-extended to
				// a ten-byte varint.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Fields are zeroed first because a fetched instance may still hold old values and a
			// sender omits zero fields, so without this reset an old RpcId would survive a message
			// that carries none.
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the stream, which ends the loop; unknown tags,
			// including a known field sent with another wire type, are skipped by SkipLastField
			// instead of failing.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10686)]
	public class MP2C_PAMAN_Bet : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_PAMAN_Bet> _parser = new MessageParser<MP2C_PAMAN_Bet>(() => (MP2C_PAMAN_Bet)MessagePool.Instance.Fetch(typeof(MP2C_PAMAN_Bet)));
		public static MessageParser<MP2C_PAMAN_Bet> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 18 is field 2 with wire type 2, so Cards are written packed: one tag, one length,
		/// then every varint.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_cards_codec = FieldCodec.ForInt32(18);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		/// <summary>
		/// Message starts as "" and its setter rejects null with ArgumentNullException, so the
		/// Message.Length checks below do not meet null.
		/// </summary>
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		private RepeatedField<int> cards_ = new RepeatedField<int>();
		public RepeatedField<int> Cards
		{
			get { return cards_; }
			set { cards_ = value; }
		}

		private long machineBonus_;
		public long MachineBonus
		{
			get { return machineBonus_; }
			set { machineBonus_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Fields go out in field-number order, 1 to 3 and then 90 to 92; tag 8 is field 1 as a
			// varint.
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// An empty Cards writes nothing; three cards with values under 128 write tag 18,
			// length 3 and three bytes, which CalculateSize counts as 5.
			cards_.WriteTo(output, _repeated_cards_codec);
			if (MachineBonus != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(MachineBonus);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				// Tag 738 is field 92 with wire type 2 (length-delimited), bytes 226, 5;
				// WriteString puts the UTF-8 byte length before the text.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			size += cards_.CalculateSize(_repeated_cards_codec);
			if (MachineBonus != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MachineBonus);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// ComputeStringSize already includes the length prefix, so only the two tag bytes
				// are added: "ok" costs 2 + 1 + 2 = 5.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			// Clear empties the existing list in place, so a Cards list handed out earlier through
			// the getter also sees this reset.
			cards_.Clear();
			machineBonus_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
						break;
					// Tag 16 is field 2 as one bare varint and 18 its packed form; AddEntriesFrom
					// takes either, so cards sent unpacked, one per tag, are still read and
					// appended in order.
					case 16:
					case 18:
						cards_.AddEntriesFrom(input, _repeated_cards_codec);
						break;
					case 24:
						MachineBonus = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	[ETModel.Message(10687)]
	public class C2MP_PAMAN_Open : Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// Same two fields and wire format as C2MP_PAMAN_Bet; only the opcode and the interface
		/// differ.
		/// </summary>
		private static readonly MessageParser<C2MP_PAMAN_Open> _parser = new MessageParser<C2MP_PAMAN_Open>(() => (C2MP_PAMAN_Open)MessagePool.Instance.Fetch(typeof(C2MP_PAMAN_Open)));
		public static MessageParser<C2MP_PAMAN_Open> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10688)]
	public class C2MP_PAMAN_Switch_Gourd : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_PAMAN_Switch_Gourd> _parser = new MessageParser<C2MP_PAMAN_Switch_Gourd>(() => (C2MP_PAMAN_Switch_Gourd)MessagePool.Instance.Fetch(typeof(C2MP_PAMAN_Switch_Gourd)));
		public static MessageParser<C2MP_PAMAN_Switch_Gourd> Parser { get { return _parser; } }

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

		/// <summary>
		/// GourdType is field 1; a GourdType of 0 is never sent, so the receiver cannot tell 0 from
		/// absent.
		/// </summary>
		private int gourdType_;
		public int GourdType
		{
			get { return gourdType_; }
			set { gourdType_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (GourdType != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GourdType);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (GourdType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(GourdType);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			gourdType_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						GourdType = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10689)]
	public class MP2C_PAMAN_Switch_Gourd : Google.Protobuf.IMessage, IActorMapResponse
	{
		/// <summary>
		/// The layout of MP2C_PAMAN_Bet without Cards and MachineBonus: State in field 1 plus
		/// RpcId, Error and Message in fields 90 to 92.
		/// </summary>
		private static readonly MessageParser<MP2C_PAMAN_Switch_Gourd> _parser = new MessageParser<MP2C_PAMAN_Switch_Gourd>(() => (MP2C_PAMAN_Switch_Gourd)MessagePool.Instance.Fetch(typeof(MP2C_PAMAN_Switch_Gourd)));
		public static MessageParser<MP2C_PAMAN_Switch_Gourd> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Reset before reading for the same pooled-instance reason; Error stays 0 and Message
			// "" when the sender left them out.
			state_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	[ETModel.Message(10690)]
	public class C2MP_PAMAN_Test : Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// Same layout as C2MP_PAMAN_Switch_Gourd with CardType in field 1, but implementing
		/// IActorMapMessage instead of IActorMapRequest.
		/// </summary>
		private static readonly MessageParser<C2MP_PAMAN_Test> _parser = new MessageParser<C2MP_PAMAN_Test>(() => (C2MP_PAMAN_Test)MessagePool.Instance.Fetch(typeof(C2MP_PAMAN_Test)));
		public static MessageParser<C2MP_PAMAN_Test> Parser { get { return _parser; } }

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

		private int cardType_;
		public int CardType
		{
			get { return cardType_; }
			set { cardType_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (CardType != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(CardType);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (CardType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CardType);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			cardType_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						CardType = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>The hand's end: all cards (Result), the kept ones (FinalResult), the hand's type and the winnings.</summary>
	[ETModel.Message(10691)]
	public class MP2C_PAMAN_Settle : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_PAMAN_Settle> _parser = new MessageParser<MP2C_PAMAN_Settle>(() => (MP2C_PAMAN_Settle)MessagePool.Instance.Fetch(typeof(MP2C_PAMAN_Settle)));
		public static MessageParser<MP2C_PAMAN_Settle> Parser { get { return _parser; } }

		/// <summary>
		/// Result is field 1 and FinalResult field 2, both packed (tags 10 and 18); MergeFrom also
		/// accepts their unpacked tags 8 and 16.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);
		private static readonly FieldCodec<int> _repeated_finalResult_codec = FieldCodec.ForInt32(18);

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

		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private RepeatedField<int> finalResult_ = new RepeatedField<int>();
		public RepeatedField<int> FinalResult
		{
			get { return finalResult_; }
			set { finalResult_ = value; }
		}

		private int cardType_;
		public int CardType
		{
			get { return cardType_; }
			set { cardType_ = value; }
		}

		private long baseGold_;
		public long BaseGold
		{
			get { return baseGold_; }
			set { baseGold_ = value; }
		}

		private long cardTypeBonus_;
		public long CardTypeBonus
		{
			get { return cardTypeBonus_; }
			set { cardTypeBonus_ = value; }
		}

		private long betBonus_;
		public long BetBonus
		{
			get { return betBonus_; }
			set { betBonus_ = value; }
		}

		private long machineBonus_;
		public long MachineBonus
		{
			get { return machineBonus_; }
			set { machineBonus_ = value; }
		}

		private long finalGold_;
		public long FinalGold
		{
			get { return finalGold_; }
			set { finalGold_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Both lists are written first, matching their field numbers 1 and 2; an empty list
			// adds no bytes.
			result_.WriteTo(output, _repeated_result_codec);
			finalResult_.WriteTo(output, _repeated_finalResult_codec);
			// Fields 3 to 8 each take a one-byte tag, field << 3, such as 24 here and 64 for
			// FinalGold, because tags under 128 fit in one varint byte.
			if (CardType != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(CardType);
			}
			if (BaseGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(BaseGold);
			}
			if (CardTypeBonus != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(CardTypeBonus);
			}
			if (BetBonus != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(BetBonus);
			}
			if (MachineBonus != 0L)
			{
				output.WriteRawTag(56);
				output.WriteInt64(MachineBonus);
			}
			if (FinalGold != 0L)
			{
				output.WriteRawTag(64);
				output.WriteInt64(FinalGold);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// Repeated sizes come from the codec and include tag and length prefix: Result [3,
			// 200] costs 1 tag + 1 length + 1 + 2 = 5, since 200 needs two varint bytes.
			size += result_.CalculateSize(_repeated_result_codec);
			size += finalResult_.CalculateSize(_repeated_finalResult_codec);
			if (CardType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CardType);
			}
			if (BaseGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(BaseGold);
			}
			if (CardTypeBonus != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(CardTypeBonus);
			}
			if (BetBonus != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(BetBonus);
			}
			if (MachineBonus != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MachineBonus);
			}
			if (FinalGold != 0L)
			{
				// A negative gold value such as -1 costs 1 + 10 bytes, since an int64 varint of a
				// negative number always takes ten bytes.
				size += 1 + CodedOutputStream.ComputeInt64Size(FinalGold);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clearing both lists is needed because AddEntriesFrom appends: without it, a reused
			// instance holding [5] would read [1, 2] as [5, 1, 2].
			result_.Clear();
			finalResult_.Clear();
			cardType_ = 0;
			baseGold_ = 0L;
			cardTypeBonus_ = 0L;
			betBonus_ = 0L;
			machineBonus_ = 0L;
			finalGold_ = 0L;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					// Tags 8 and 10 both feed Result and 16 and 18 feed FinalResult, so packed and
					// unpacked chunks mix and append in arrival order.
					case 8:
					case 10:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 16:
					case 18:
						finalResult_.AddEntriesFrom(input, _repeated_finalResult_codec);
						break;
					case 24:
						CardType = input.ReadInt32();
						break;
					case 32:
						BaseGold = input.ReadInt64();
						break;
					case 40:
						CardTypeBonus = input.ReadInt64();
						break;
					case 48:
						BetBonus = input.ReadInt64();
						break;
					case 56:
						MachineBonus = input.ReadInt64();
						break;
					case 64:
						FinalGold = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
