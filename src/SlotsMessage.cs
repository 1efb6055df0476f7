/*
 * Defines protobuf message classes for several slot games on top of Google.Protobuf's
 * CodedOutputStream and CodedInputStream. In each class, WriteTo and CalculateSize must emit and
 * count exactly the same bytes, because a nested message is written with its CalculateSize as the
 * length prefix. Each MergeFrom first resets every field, then reads tags until ReadTag returns 0
 * and skips unknown tags. Parsers obtain instances from MessagePool. Classes with an ActorId keep
 * RpcId and ActorId at fields 90 and 93; classes with an Error keep RpcId, Error and Message at
 * fields 90, 91 and 92.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Holds a single packed list of int32 values at field 1. M_Slots_Zeus_Info nests it as a
	/// repeated element, and the Zeus, MahjongWins and StarlightPrincess table-info classes carry
	/// it as repeated field 3.
	/// </summary>
	[ETModel.Message(10626)]
	public class M_Slots_Zeus_Item : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// The parser is static and shared. Its factory takes instances from
		/// MessagePool.Instance.Fetch instead of using new, so every parse, including nested parses
		/// done through the codecs below, starts from a pooled object that MergeFrom must clear.
		/// </summary>
		private static readonly MessageParser<M_Slots_Zeus_Item> _parser = new MessageParser<M_Slots_Zeus_Item>(() => (M_Slots_Zeus_Item)MessagePool.Instance.Fetch(typeof(M_Slots_Zeus_Item)));
		public static MessageParser<M_Slots_Zeus_Item> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2). The list is therefore written
		/// packed: one tag, a length varint, then the values back to back.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);

		/// <summary>
		/// Starts as an empty list, so a fresh instance can be written or sized without any list
		/// ever being assigned.
		/// </summary>
		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Writes nothing when the list is empty, so an empty Result and a missing field
			// produce the same bytes.
			result_.WriteTo(output, _repeated_result_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			// Example: Result = [1, 2, 300] has a payload of 1 + 1 + 2 = 4 bytes; one tag byte and
			// one length byte bring the total to 6.
			size += result_.CalculateSize(_repeated_result_codec);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clearing first means the list ends up holding only this stream's values, not values
			// left over from an earlier use of the pooled instance.
			result_.Clear();
			uint tag;
			// ReadTag returns 0 at the end of the input, or at the end of the enclosing length
			// limit when this object is read as a nested message, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				// default is listed first, but C# matches a case label wherever it appears, so
				// tags 8 and 10 still reach AddEntriesFrom.
				switch (tag)
				{
					default:
						// Unknown fields are skipped and not stored, so writing the object back
						// out drops them.
						input.SkipLastField();
						break;
					// Tag 8 is field 1 as a single varint and tag 10 is the packed form. Accepting
					// both lets a sender use either encoding; AddEntriesFrom handles each and
					// appends values in stream order.
					case 8:
					case 10:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Wraps a repeated M_Slots_Zeus_Item list at field 1, an int32 Multiple at field 2 and an
	/// int64 Gold at field 3. The settle, free-game and reconnect classes of several games nest it.
	/// </summary>
	[ETModel.Message(10627)]
	public class M_Slots_Zeus_Info : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// The factory again fetches from MessagePool, so an instance built by this parser may
		/// already hold values until MergeFrom resets it.
		/// </summary>
		private static readonly MessageParser<M_Slots_Zeus_Info> _parser = new MessageParser<M_Slots_Zeus_Info>(() => (M_Slots_Zeus_Info)MessagePool.Instance.Fetch(typeof(M_Slots_Zeus_Info)));
		public static MessageParser<M_Slots_Zeus_Info> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 here is field 1 as a length-delimited message. Each element gets its own tag,
		/// length and body, and is built by M_Slots_Zeus_Item.Parser, so elements also come from
		/// MessagePool.
		/// </summary>
		private static readonly FieldCodec<M_Slots_Zeus_Item> _repeated_result_codec = FieldCodec.ForMessage(10, M_Slots_Zeus_Item.Parser);

		private RepeatedField<M_Slots_Zeus_Item> result_ = new RepeatedField<M_Slots_Zeus_Item>();
		public RepeatedField<M_Slots_Zeus_Item> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private int multiple_;
		public int Multiple
		{
			get { return multiple_; }
			set { multiple_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Fields are written in field-number order. WriteTo and CalculateSize must stay in
			// step, since a parent's WriteMessage writes CalculateSize as the length prefix before
			// calling WriteTo.
			result_.WriteTo(output, _repeated_result_codec);
			// Zero is the proto3 default and is left out; the reset in MergeFrom restores it on
			// read, so 0 round-trips unchanged.
			if (Multiple != 0)
			{
				// 16 is field 2 with wire type 0 (varint).
				output.WriteRawTag(16);
				output.WriteInt32(Multiple);
			}
			if (Gold != 0L)
			{
				// 24 is field 3, varint; Gold goes through WriteInt64 because it is a long.
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			size += result_.CalculateSize(_repeated_result_codec);
			if (Multiple != 0)
			{
				// One tag byte plus the varint. Multiple = 150 needs a 2-byte varint, so 3 in
				// total; a negative int32 is sign-extended to 10 bytes, so 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (Gold != 0L)
			{
				// Gold = 100 fits in one varint byte, giving 2; Gold = 1,000,000 needs 3 varint
				// bytes, giving 4.
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Every field returns to its default before reading, so a field missing from the
			// stream reads as 0 or as an empty list.
			result_.Clear();
			multiple_ = 0;
			gold_ = 0L;
			uint tag;
			// Fields can arrive in any order. A repeated Multiple or Gold tag overwrites the
			// earlier value, so the last one wins, while repeated list tags append.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					// Only the length-delimited tag is accepted, because message elements have no
					// packed form.
					case 10:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 16:
						Multiple = input.ReadInt32();
						break;
					case 24:
						Gold = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Uses the same first three fields as M_Slots_Panda_Info (packed int Result, Multiple, Gold)
	/// and adds JPType, JPGold and GrandJp at fields 4 to 6. MP2C_Settle_SlotsDFDC2 and
	/// MP2C_FreeGame_SlotsDFDC2 nest it.
	/// </summary>
	[ETModel.Message(10628)]
	public class M_Slots_DFDC2Info : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// Pooled like the other parsers; the nested copies read inside the DFDC2 settle and
		/// free-game classes are created with new instead.
		/// </summary>
		private static readonly MessageParser<M_Slots_DFDC2Info> _parser = new MessageParser<M_Slots_DFDC2Info>(() => (M_Slots_DFDC2Info)MessagePool.Instance.Fetch(typeof(M_Slots_DFDC2Info)));
		public static MessageParser<M_Slots_DFDC2Info> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 makes Result packed field 1, the same codec as M_Slots_Zeus_Item and
		/// M_Slots_Panda_Info, so their Result bytes are encoded identically.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);

		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private int multiple_;
		public int Multiple
		{
			get { return multiple_; }
			set { multiple_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private int jPType_;
		public int JPType
		{
			get { return jPType_; }
			set { jPType_ = value; }
		}

		private long jPGold_;
		public long JPGold
		{
			get { return jPGold_; }
			set { jPGold_ = value; }
		}

		private long grandJp_;
		public long GrandJp
		{
			get { return grandJp_; }
			set { grandJp_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// The list goes first to keep ascending field order; it writes no bytes when empty.
			result_.WriteTo(output, _repeated_result_codec);
			if (Multiple != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Multiple);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			// Tags 32, 40 and 48 are fields 4, 5 and 6, all varints. JPType is int32; JPGold and
			// GrandJp are int64.
			if (JPType != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(JPType);
			}
			if (JPGold != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(JPGold);
			}
			// Like every scalar here, GrandJp is written only when non-zero, so a reader sees 0
			// both when it was zero and when it was never set.
			if (GrandJp != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(GrandJp);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			size += result_.CalculateSize(_repeated_result_codec);
			if (Multiple != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			// Example: JPType = 2, JPGold = 5000 and GrandJp = 0 add (1 + 1) + (1 + 2) = 5 bytes;
			// GrandJp contributes nothing.
			if (JPType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(JPType);
			}
			if (JPGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(JPGold);
			}
			if (GrandJp != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(GrandJp);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The parser fetches from MessagePool, so all six fields are reset to keep earlier
			// values out of this result.
			result_.Clear();
			multiple_ = 0;
			gold_ = 0L;
			jPType_ = 0;
			jPGold_ = 0L;
			grandJp_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tags not listed here, such as a field 7 added by a sender, land on
					// SkipLastField and are lost.
					default:
						input.SkipLastField();
						break;
					// Accepts both the varint and the packed encoding of field 1, as
					// M_Slots_Zeus_Item does.
					case 8:
					case 10:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 16:
						Multiple = input.ReadInt32();
						break;
					case 24:
						Gold = input.ReadInt64();
						break;
					case 32:
						JPType = input.ReadInt32();
						break;
					case 40:
						JPGold = input.ReadInt64();
						break;
					// 48 is field 6, read as int64 into GrandJp; a second occurrence overwrites
					// the first.
					case 48:
						GrandJp = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Has the same three fields as M_Slots_Zeus_Info, but Result is a packed list of plain int32
	/// values instead of nested messages. MP2C_Settle_SlotsPanda and MP2C_FreeGame_SlotsPanda nest
	/// it.
	/// </summary>
	[ETModel.Message(10629)]
	public class M_Slots_Panda_Info : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// Instances come from MessagePool through this factory; the nested Info and FreeGame
		/// copies in the Panda classes are made with new.
		/// </summary>
		private static readonly MessageParser<M_Slots_Panda_Info> _parser = new MessageParser<M_Slots_Panda_Info>(() => (M_Slots_Panda_Info)MessagePool.Instance.Fetch(typeof(M_Slots_Panda_Info)));
		public static MessageParser<M_Slots_Panda_Info> Parser { get { return _parser; } }

		/// <summary>
		/// Same packed field-1 codec as M_Slots_Zeus_Item, so the Result bytes of the two classes
		/// are identical for equal lists.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);

		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private int multiple_;
		public int Multiple
		{
			get { return multiple_; }
			set { multiple_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// The list is written before the scalars to keep field-number order, although the
			// reader accepts any order.
			result_.WriteTo(output, _repeated_result_codec);
			if (Multiple != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Multiple);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			size += result_.CalculateSize(_repeated_result_codec);
			if (Multiple != 0)
			{
				// Example: Multiple = 3 and Gold = 250 add (1 + 1) + (1 + 2) = 5 bytes on top of
				// the list.
				size += 1 + CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clears all three fields, so fields missing from the stream read as defaults.
			result_.Clear();
			multiple_ = 0;
			gold_ = 0L;
			uint tag;
			// Loops until ReadTag returns 0; each scalar read overwrites, so the last copy of a
			// tag wins.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					// Both 8 and 10 reach AddEntriesFrom, which reads one varint for tag 8 or a
					// whole length-prefixed run for tag 10.
					case 8:
					case 10:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 16:
						Multiple = input.ReadInt32();
						break;
					case 24:
						Gold = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Carries a packed int Result at field 1, repeated M_Slots_PiggyBanker_Bonus_Item entries at
	/// field 2, then Gold, SpinCount, Value and AwardNoticeId at fields 3 to 6.
	/// MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus nests it as BonusInfo.
	/// </summary>
	[ETModel.Message(10630)]
	public class M_Slots_PiggyBanker_Bonus_Info : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<M_Slots_PiggyBanker_Bonus_Info> _parser = new MessageParser<M_Slots_PiggyBanker_Bonus_Info>(() => (M_Slots_PiggyBanker_Bonus_Info)MessagePool.Instance.Fetch(typeof(M_Slots_PiggyBanker_Bonus_Info)));
		public static MessageParser<M_Slots_PiggyBanker_Bonus_Info> Parser { get { return _parser; } }

		/// <summary>
		/// Packed field 1, the same as the other int Result lists in this file.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10);
		/// <summary>
		/// Tag 18 is field 2, length-delimited. Each item is written as a separate tag and body and
		/// decoded by M_Slots_PiggyBanker_Bonus_Item.Parser.
		/// </summary>
		private static readonly FieldCodec<M_Slots_PiggyBanker_Bonus_Item> _repeated_items_codec = FieldCodec.ForMessage(18, M_Slots_PiggyBanker_Bonus_Item.Parser);

		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		/// <summary>
		/// Starts empty; only tag 18 in MergeFrom adds elements.
		/// </summary>
		private RepeatedField<M_Slots_PiggyBanker_Bonus_Item> items_ = new RepeatedField<M_Slots_PiggyBanker_Bonus_Item>();
		public RepeatedField<M_Slots_PiggyBanker_Bonus_Item> Items
		{
			get { return items_; }
			set { items_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private int spinCount_;
		public int SpinCount
		{
			get { return spinCount_; }
			set { spinCount_ = value; }
		}

		private int value_;
		public int Value
		{
			get { return value_; }
			set { value_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Both lists precede the scalars, and each writes nothing when empty.
			result_.WriteTo(output, _repeated_result_codec);
			items_.WriteTo(output, _repeated_items_codec);
			if (Gold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (SpinCount != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(SpinCount);
			}
			// Value is an int32 at field 5 (tag 40); AwardNoticeId at tag 48 is an int64 at field
			// 6.
			if (Value != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Value);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(AwardNoticeId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			size += result_.CalculateSize(_repeated_result_codec);
			// For each element the item size counts one tag byte, the length varint and the
			// element's own CalculateSize.
			size += items_.CalculateSize(_repeated_items_codec);
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (SpinCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(SpinCount);
			}
			// Example: SpinCount = 10 and Value = 0 add 2 bytes for SpinCount and nothing for
			// Value.
			if (Value != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Value);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Both lists are cleared and the four scalars zeroed, so the object reflects only what
			// this stream holds.
			result_.Clear();
			items_.Clear();
			gold_ = 0L;
			spinCount_ = 0;
			value_ = 0;
			awardNoticeId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					case 10:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					// Each tag-18 entry appends one item, so the list follows stream order and
					// repeated entries accumulate instead of replacing each other.
					case 18:
						items_.AddEntriesFrom(input, _repeated_items_codec);
						break;
					case 24:
						Gold = input.ReadInt64();
						break;
					case 32:
						SpinCount = input.ReadInt32();
						break;
					case 40:
						Value = input.ReadInt32();
						break;
					// 48 is field 6, read as int64 into AwardNoticeId.
					case 48:
						AwardNoticeId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Holds seven scalars at fields 1 to 7, a packed int Result at field 8, and RpcId, Error and
	/// Message at fields 90 to 92. Unlike the nested structs above, Result comes after the scalars.
	/// </summary>
	[ETModel.Message(10631)]
	public class MP2C_FreeGame_Slots_Reconnect : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_Slots_Reconnect> _parser = new MessageParser<MP2C_FreeGame_Slots_Reconnect>(() => (MP2C_FreeGame_Slots_Reconnect)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_Slots_Reconnect)));
		public static MessageParser<MP2C_FreeGame_Slots_Reconnect> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 66 is field 8 with wire type 2 (8 &lt;&lt; 3 | 2), the packed encoding; the unpacked
		/// varint form would use tag 64.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(66);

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
		/// Message starts as an empty string, and its setter rejects null through
		/// ProtoPreconditions.CheckNotNull, which throws ArgumentNullException. That is why WriteTo
		/// can read Message.Length without a null check.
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

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		private int symbol_;
		public int Symbol
		{
			get { return symbol_; }
			set { symbol_ = value; }
		}

		private int currentTotalCount_;
		public int CurrentTotalCount
		{
			get { return currentTotalCount_; }
			set { currentTotalCount_ = value; }
		}

		private int usedCount_;
		public int UsedCount
		{
			get { return usedCount_; }
			set { usedCount_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		/// <summary>
		/// A bool at field 7; only true is ever written.
		/// </summary>
		private bool isNeedSelectFreeGame_;
		public bool IsNeedSelectFreeGame
		{
			get { return isNeedSelectFreeGame_; }
			set { isNeedSelectFreeGame_ = value; }
		}

		private RepeatedField<int> result_ = new RepeatedField<int>();
		public RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			if (Symbol != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Symbol);
			}
			if (CurrentTotalCount != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(UsedCount);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(Gold);
			}
			// A bool is written only when true; false is the default and comes back after the
			// reset.
			if (IsNeedSelectFreeGame)
			{
				output.WriteRawTag(56);
				output.WriteBool(IsNeedSelectFreeGame);
			}
			// Written between field 7 and field 90 to keep field numbers ascending.
			result_.WriteTo(output, _repeated_result_codec);
			if (RpcId != 0)
			{
				// The two raw bytes are the varint of tag 720 (field 90, wire type 0): 720 & 0x7F
				// = 80, plus the continuation bit gives 208, then 720 >> 7 = 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				// 216, 5 encodes tag 728 (field 91, varint) the same way: 728 - 640 = 88, plus 128
				// gives 216.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				// 226, 5 encodes tag 738: field 92, wire type 2, a length-prefixed UTF-8 string.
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
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Symbol != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Symbol);
			}
			if (CurrentTotalCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(UsedCount);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (IsNeedSelectFreeGame)
			{
				// One tag byte plus one value byte, since a true bool is always the varint 1.
				size += 1 + 1;
			}
			// The packed list adds its tag, length varint and payload; Result = [3, 4] adds 1 + 1
			// + 2 = 4.
			size += result_.CalculateSize(_repeated_result_codec);
			if (RpcId != 0)
			{
				// Tags of 128 or more need a second varint byte, hence 2 tag bytes; RpcId = 7
				// gives 2 + 1 = 3.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// ComputeStringSize counts the length varint plus the UTF-8 bytes, so Message =
				// "ok" gives 2 + 1 + 2 = 5.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// All eleven fields are reset, including the list. message_ is assigned directly,
			// which bypasses the setter's null check; the value is a literal and never null.
			state_ = 0;
			bet_ = 0L;
			symbol_ = 0;
			currentTotalCount_ = 0;
			usedCount_ = 0;
			gold_ = 0L;
			isNeedSelectFreeGame_ = false;
			result_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			// Tags can arrive in any order; for scalars the last occurrence wins.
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
					case 16:
						Bet = input.ReadInt64();
						break;
					case 24:
						Symbol = input.ReadInt32();
						break;
					case 32:
						CurrentTotalCount = input.ReadInt32();
						break;
					case 40:
						UsedCount = input.ReadInt32();
						break;
					case 48:
						Gold = input.ReadInt64();
						break;
					case 56:
						IsNeedSelectFreeGame = input.ReadBool();
						break;
					// Accepts field 8 either unpacked (64) or packed (66).
					case 64:
					case 66:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						// ReadString decodes the length-prefixed bytes as UTF-8; the setter then
						// stores the result.
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Carries only RpcId (field 90) and ActorId (field 93). An instance with both set to 0
	/// serialises to zero bytes.
	/// </summary>
	[ETModel.Message(10632)]
	public class C2MP_TableSlotsZeusInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		/// <summary>
		/// Shared static parser; each parse takes an instance from MessagePool and MergeFrom then
		/// zeroes both fields.
		/// </summary>
		private static readonly MessageParser<C2MP_TableSlotsZeusInfo> _parser = new MessageParser<C2MP_TableSlotsZeusInfo>(() => (C2MP_TableSlotsZeusInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsZeusInfo)));
		public static MessageParser<C2MP_TableSlotsZeusInfo> Parser { get { return _parser; } }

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
				// 232, 5 is the varint of tag 744 (field 93, wire type 0): 744 - 640 = 104, plus
				// 128 gives 232, followed by 5.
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
				// Example: RpcId = 1 and ActorId = 1 give (2 + 1) + (2 + 1) = 6 bytes; a negative
				// ActorId takes 10 varint bytes.
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Only the two known fields are reset; any other tag is passed to the default branch
			// and skipped.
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

	/// <summary>
	/// Returns Gold and Bet as int64 at fields 1 and 2, a repeated M_Slots_Zeus_Item list at field
	/// 3, and RpcId, Error and Message at fields 90 to 92.
	/// </summary>
	[ETModel.Message(10633)]
	public class MP2C_TableSlotsZeusInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsZeusInfo> _parser = new MessageParser<MP2C_TableSlotsZeusInfo>(() => (MP2C_TableSlotsZeusInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsZeusInfo)));
		public static MessageParser<MP2C_TableSlotsZeusInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 26 is field 3, length-delimited. Each item gets its own tag and length, and
		/// M_Slots_Zeus_Item.Parser builds the items from MessagePool.
		/// </summary>
		private static readonly FieldCodec<M_Slots_Zeus_Item> _repeated_result_codec = FieldCodec.ForMessage(26, M_Slots_Zeus_Item.Parser);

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		/// <summary>
		/// Starts empty, so a message with no items writes nothing for field 3.
		/// </summary>
		private RepeatedField<M_Slots_Zeus_Item> result_ = new RepeatedField<M_Slots_Zeus_Item>();
		public RepeatedField<M_Slots_Zeus_Item> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			// Placed after Bet and before RpcId so fields stay in ascending order; an empty list
			// writes nothing.
			result_.WriteTo(output, _repeated_result_codec);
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			// Example: two items with Result [5] and [6, 7] have bodies of 3 and 4 bytes (tag,
			// length, values). Each element adds tag 26 and a 1-byte length, so 5 + 6 = 11.
			size += result_.CalculateSize(_repeated_result_codec);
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
			gold_ = 0L;
			bet_ = 0L;
			// Clear empties the existing list object in place instead of replacing it, so a
			// reference to Result taken earlier sees the new contents.
			result_.Clear();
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
						Gold = input.ReadInt64();
						break;
					case 16:
						Bet = input.ReadInt64();
						break;
					// Each occurrence of tag 26 appends one element; items are never merged into
					// each other.
					case 26:
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					// Message is read through the setter; ReadString never returns null, so the
					// check passes.
					case 738:
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Sends Bet (int64, field 1) and Type (int32, field 2) together with RpcId and ActorId at
	/// fields 90 and 93.
	/// </summary>
	[ETModel.Message(10634)]
	public class C2MP_Settle_SlotsZeus : Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// Instances parsed here come from MessagePool and are zeroed by MergeFrom before reading.
		/// </summary>
		private static readonly MessageParser<C2MP_Settle_SlotsZeus> _parser = new MessageParser<C2MP_Settle_SlotsZeus>(() => (C2MP_Settle_SlotsZeus)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsZeus)));
		public static MessageParser<C2MP_Settle_SlotsZeus> Parser { get { return _parser; } }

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

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Game fields are written before the high-numbered RpcId and ActorId, which keeps
			// field order ascending.
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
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
			if (Bet != 0L)
			{
				// Example: Bet = 1000 needs a 2-byte varint, so 1 + 2 = 3; Type = 1 adds 2 more.
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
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
			// Resets all four fields, so a Type of 0 in the result means either 0 was sent or the
			// field was absent.
			bet_ = 0L;
			type_ = 0;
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
						Bet = input.ReadInt64();
						break;
					// 16 is field 2 as a varint; any other encoding of field 2, such as tag 18,
					// goes to the default branch and is skipped.
					case 16:
						Type = input.ReadInt32();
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

	/// <summary>
	/// Holds State at field 1, an optional nested M_Slots_Zeus_Info at field 2, IsFreeGame,
	/// TotalGold and AwardNoticeId at fields 3 to 5, and RpcId and ActorId at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10635)]
	public class MP2C_Settle_SlotsZeus : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsZeus> _parser = new MessageParser<MP2C_Settle_SlotsZeus>(() => (MP2C_Settle_SlotsZeus)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsZeus)));
		public static MessageParser<MP2C_Settle_SlotsZeus> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom leaves it null
		/// unless tag 18 appears.
		/// </summary>
		private M_Slots_Zeus_Info info_;
		public M_Slots_Zeus_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		private bool isFreeGame_;
		public bool IsFreeGame
		{
			get { return isFreeGame_; }
			set { isFreeGame_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				// 18 is field 2, length-delimited; WriteMessage writes Info.CalculateSize() as the
				// length, then Info's bytes.
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// ComputeMessageSize adds the length varint to Info's own size, so an Info of 130
				// bytes costs 1 + 2 + 130 = 133.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame)
			{
				// true always encodes as one tag byte and one value byte.
				size += 1 + 1;
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			// Setting info_ to null drops any previous nested object instead of clearing it, so a
			// later tag 18 starts from a fresh M_Slots_Zeus_Info.
			info_ = null;
			isFreeGame_ = false;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 18:
						// The null check only matters when field 2 appears twice. ReadMessage then
						// calls MergeFrom on the existing object, which resets it, so the last
						// occurrence wins.
						if (info_ == null)
						{
							// Created with new, not through MessagePool.
							info_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(info_);
						break;
					case 24:
						IsFreeGame = input.ReadBool();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId at field 90 and ActorId at field 93; the layout matches
	/// C2MP_TableSlotsZeusInfo byte for byte.
	/// </summary>
	[ETModel.Message(10636)]
	public class C2MP_FreeGame_SlotsZeus : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsZeus> _parser = new MessageParser<C2MP_FreeGame_SlotsZeus>(() => (C2MP_FreeGame_SlotsZeus)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsZeus)));
		public static MessageParser<C2MP_FreeGame_SlotsZeus> Parser { get { return _parser; } }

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
			// A zero RpcId is left out like any other default, so a reader cannot tell 0 from
			// absent.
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
				// Example: ActorId = 300 takes 2 tag bytes plus 2 varint bytes, 4 in all.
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
					// 720 is field 90 as a varint and 744 is field 93; every other tag is skipped.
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

	/// <summary>
	/// Carries State, an optional nested M_Slots_Zeus_Info FreeGame, RemainingCount, TotalGold and
	/// AwardNoticeId at fields 1 to 5, then RpcId, Error and Message at fields 90 to 92.
	/// </summary>
	[ETModel.Message(10637)]
	public class MP2C_FreeGame_SlotsZeus : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsZeus> _parser = new MessageParser<MP2C_FreeGame_SlotsZeus>(() => (MP2C_FreeGame_SlotsZeus)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsZeus)));
		public static MessageParser<MP2C_FreeGame_SlotsZeus> Parser { get { return _parser; } }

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

		/// <summary>
		/// Stays null until tag 18 is read, so a message without field 2 leaves it null and readers
		/// must check it before use.
		/// </summary>
		private M_Slots_Zeus_Info freeGame_;
		public M_Slots_Zeus_Info FreeGame
		{
			get { return freeGame_; }
			set { freeGame_ = value; }
		}

		private int remainingCount_;
		public int RemainingCount
		{
			get { return remainingCount_; }
			set { remainingCount_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// Skipped only when null, so an empty but non-null FreeGame still writes tag 18 and a
			// zero length.
			if (freeGame_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(FreeGame);
			}
			if (RemainingCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (freeGame_ != null)
			{
				// Example: a FreeGame with only Multiple = 2 has size 2, so this adds 1 + 1 + 2 =
				// 4.
				size += 1 + CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0)
			{
				// RemainingCount = 5 adds 2 bytes; a negative count would add 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			// Set to null rather than cleared, so a nested object held by someone before parsing
			// is left untouched.
			freeGame_ = null;
			remainingCount_ = 0;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
					case 18:
						// Allocates on the first sight of field 2. A repeat of the field reuses
						// the same object and resets it through its MergeFrom.
						if (freeGame_ == null)
						{
							freeGame_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(freeGame_);
						break;
					case 24:
						RemainingCount = input.ReadInt32();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						// Goes through the setter; ReadString never returns null, so the check
						// passes.
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Holds only RpcId and ActorId at fields 90 and 93; the bytes 208, 5 and 232, 5 below are
	/// their two-byte varint tags.
	/// </summary>
	[ETModel.Message(10638)]
	public class C2MP_FreeGame_SlotsZeus_Reconnect : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsZeus_Reconnect> _parser = new MessageParser<C2MP_FreeGame_SlotsZeus_Reconnect>(() => (C2MP_FreeGame_SlotsZeus_Reconnect)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsZeus_Reconnect)));
		public static MessageParser<C2MP_FreeGame_SlotsZeus_Reconnect> Parser { get { return _parser; } }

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
				// Example: RpcId = 200 needs 2 varint bytes, giving 2 + 2 = 4.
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
					// Unrecognised tags, including any game fields a sender adds, are skipped.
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

	/// <summary>
	/// Carries State, Bet, a nested M_Slots_Zeus_Info Result, CurrentTotalCount, UsedCount, Gold
	/// and Muliper at fields 1 to 7, plus RpcId, Error and Message at fields 90 to 92.
	/// </summary>
	[ETModel.Message(10639)]
	public class MP2C_FreeGame_SlotsZeus_Reconnect : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsZeus_Reconnect> _parser = new MessageParser<MP2C_FreeGame_SlotsZeus_Reconnect>(() => (MP2C_FreeGame_SlotsZeus_Reconnect)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsZeus_Reconnect)));
		public static MessageParser<MP2C_FreeGame_SlotsZeus_Reconnect> Parser { get { return _parser; } }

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

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		/// <summary>
		/// Result is a single nested message here, not a list as in MP2C_TableSlotsZeusInfo, and is
		/// null when absent.
		/// </summary>
		private M_Slots_Zeus_Info result_;
		public M_Slots_Zeus_Info Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private int currentTotalCount_;
		public int CurrentTotalCount
		{
			get { return currentTotalCount_; }
			set { currentTotalCount_ = value; }
		}

		private int usedCount_;
		public int UsedCount
		{
			get { return usedCount_; }
			set { usedCount_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		/// <summary>
		/// Muliper is an int32 at field 7, written with tag 56 (7 &lt;&lt; 3).
		/// </summary>
		private int muliper_;
		public int Muliper
		{
			get { return muliper_; }
			set { muliper_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			if (result_ != null)
			{
				// 26 is field 3, length-delimited.
				output.WriteRawTag(26);
				output.WriteMessage(Result);
			}
			if (CurrentTotalCount != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(UsedCount);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(Gold);
			}
			if (Muliper != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(Muliper);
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
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (result_ != null)
			{
				// Counts the nested size plus its length varint plus one tag byte; a Result
				// holding only Gold = 10 is 2 bytes, so this adds 4.
				size += 1 + CodedOutputStream.ComputeMessageSize(Result);
			}
			if (CurrentTotalCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(UsedCount);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Muliper != 0)
			{
				// Example: Muliper = 128 is the first value that needs 2 varint bytes, giving 3.
				size += 1 + CodedOutputStream.ComputeInt32Size(Muliper);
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
			state_ = 0;
			bet_ = 0L;
			// Resets ten fields: the nested Result to null and the rest to zero or an empty
			// string.
			result_ = null;
			currentTotalCount_ = 0;
			usedCount_ = 0;
			gold_ = 0L;
			muliper_ = 0;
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
					case 16:
						Bet = input.ReadInt64();
						break;
					case 26:
						// Creates the nested object only when the tag is seen, using new rather
						// than MessagePool.
						if (result_ == null)
						{
							result_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(result_);
						break;
					case 32:
						CurrentTotalCount = input.ReadInt32();
						break;
					case 40:
						UsedCount = input.ReadInt32();
						break;
					case 48:
						Gold = input.ReadInt64();
						break;
					// 56 is field 7 as a varint.
					case 56:
						Muliper = input.ReadInt32();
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

	/// <summary>
	/// Same layout as C2MP_Settle_SlotsZeus: Bet at field 1, Type at field 2, RpcId and ActorId at
	/// fields 90 and 93.
	/// </summary>
	[ETModel.Message(10640)]
	public class C2MP_Settle_SlotsGatotKaca : Google.Protobuf.IMessage, IActorMapMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsGatotKaca> _parser = new MessageParser<C2MP_Settle_SlotsGatotKaca>(() => (C2MP_Settle_SlotsGatotKaca)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsGatotKaca)));
		public static MessageParser<C2MP_Settle_SlotsGatotKaca> Parser { get { return _parser; } }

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

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			// Type = 0 is omitted, so a reader cannot tell a zero Type from a missing one.
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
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
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (RpcId != 0)
			{
				// Two tag bytes, because field 90 shifted left by 3 is 720, above the one-byte
				// limit of 127.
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
			// Resets before the loop, so a skipped or missing field reads as zero.
			bet_ = 0L;
			type_ = 0;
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
						Bet = input.ReadInt64();
						break;
					case 16:
						Type = input.ReadInt32();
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

	/// <summary>
	/// Same shape as MP2C_Settle_SlotsZeus, and its Info is also an M_Slots_Zeus_Info, so the two
	/// classes produce identical bytes for equal values.
	/// </summary>
	[ETModel.Message(10641)]
	public class MP2C_Settle_SlotsGatotKaca : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsGatotKaca> _parser = new MessageParser<MP2C_Settle_SlotsGatotKaca>(() => (MP2C_Settle_SlotsGatotKaca)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsGatotKaca)));
		public static MessageParser<MP2C_Settle_SlotsGatotKaca> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		private M_Slots_Zeus_Info info_;
		public M_Slots_Zeus_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		private bool isFreeGame_;
		public bool IsFreeGame
		{
			get { return isFreeGame_; }
			set { isFreeGame_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// Info goes out as tag 18, then a length varint taken from Info.CalculateSize(), then
			// Info's fields.
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// Example: an Info holding one item with Result [4] and Multiple = 1 has an item
				// body of 3, a list entry of 5 and Multiple of 2, so Info is 7 bytes and this adds
				// 1 + 1 + 7 = 9.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame)
			{
				// A true IsFreeGame always adds 2 bytes; false adds nothing.
				size += 1 + 1;
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			// Dropping the old nested reference keeps a stale Info out of a message that lacks
			// field 2.
			info_ = null;
			isFreeGame_ = false;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 18:
						// info_ can only be non-null here when field 2 repeats in the same stream,
						// because the reset above cleared it.
						if (info_ == null)
						{
							info_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(info_);
						break;
					case 24:
						IsFreeGame = input.ReadBool();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId; with both zero, CalculateSize returns 0 and WriteTo writes
	/// nothing.
	/// </summary>
	[ETModel.Message(10642)]
	public class C2MP_FreeGame_SlotsGatotKaca : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsGatotKaca> _parser = new MessageParser<C2MP_FreeGame_SlotsGatotKaca>(() => (C2MP_FreeGame_SlotsGatotKaca)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsGatotKaca)));
		public static MessageParser<C2MP_FreeGame_SlotsGatotKaca> Parser { get { return _parser; } }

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
			// RpcId is int32; a negative id is sign-extended and takes 10 varint bytes after the 2
			// tag bytes.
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
					// 720 and 744 are the only tags kept: fields 90 and 93, both varints.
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

	/// <summary>
	/// Same fields and tags as MP2C_FreeGame_SlotsZeus, with FreeGame again typed
	/// M_Slots_Zeus_Info.
	/// </summary>
	[ETModel.Message(10643)]
	public class MP2C_FreeGame_SlotsGatotKaca : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsGatotKaca> _parser = new MessageParser<MP2C_FreeGame_SlotsGatotKaca>(() => (MP2C_FreeGame_SlotsGatotKaca)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsGatotKaca)));
		public static MessageParser<MP2C_FreeGame_SlotsGatotKaca> Parser { get { return _parser; } }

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

		private M_Slots_Zeus_Info freeGame_;
		public M_Slots_Zeus_Info FreeGame
		{
			get { return freeGame_; }
			set { freeGame_ = value; }
		}

		private int remainingCount_;
		public int RemainingCount
		{
			get { return remainingCount_; }
			set { remainingCount_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// The null test is on the backing field, so a FreeGame assigned an empty object still
			// writes tag 18 with length 0.
			if (freeGame_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(FreeGame);
			}
			if (RemainingCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			// Error 0 is omitted, so a reader sees 0 both when the sender set 0 and when it never
			// set the field.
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
			if (freeGame_ != null)
			{
				// Adds 1 tag byte, the length varint and FreeGame's size; a 200-byte FreeGame
				// needs a 2-byte length and costs 203.
				size += 1 + CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
				// Message = "error" is 5 UTF-8 bytes plus 1 length byte plus 2 tag bytes, 8 in
				// all.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			freeGame_ = null;
			remainingCount_ = 0;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			// Assigns the backing field directly; the literal is never null.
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
					case 18:
						// Creates the nested object lazily. ReadMessage enforces its length as a
						// limit, so the nested loop stops at the end of field 2.
						if (freeGame_ == null)
						{
							freeGame_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(freeGame_);
						break;
					case 24:
						RemainingCount = input.ReadInt32();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId; the layout is the same as every other two-field class here,
	/// and only the number in the Message attribute differs.
	/// </summary>
	[ETModel.Message(10644)]
	public class C2MP_FreeGame_SlotsGatotKaca_Reconnect : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsGatotKaca_Reconnect> _parser = new MessageParser<C2MP_FreeGame_SlotsGatotKaca_Reconnect>(() => (C2MP_FreeGame_SlotsGatotKaca_Reconnect)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsGatotKaca_Reconnect)));
		public static MessageParser<C2MP_FreeGame_SlotsGatotKaca_Reconnect> Parser { get { return _parser; } }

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
				// Example: ActorId = 2^35 has 36 significant bits and needs 6 varint bytes, so 2 +
				// 6 = 8.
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
					// Skipped tags are discarded, not kept for writing back out.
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

	/// <summary>
	/// Same ten fields and tags as MP2C_FreeGame_SlotsZeus_Reconnect, including the nested Result.
	/// </summary>
	[ETModel.Message(10645)]
	public class MP2C_FreeGame_SlotsGatotKaca_Reconnect : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsGatotKaca_Reconnect> _parser = new MessageParser<MP2C_FreeGame_SlotsGatotKaca_Reconnect>(() => (MP2C_FreeGame_SlotsGatotKaca_Reconnect)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsGatotKaca_Reconnect)));
		public static MessageParser<MP2C_FreeGame_SlotsGatotKaca_Reconnect> Parser { get { return _parser; } }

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

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		/// <summary>
		/// Null when field 3 is absent, so a reader has to check Result for null before reading its
		/// fields.
		/// </summary>
		private M_Slots_Zeus_Info result_;
		public M_Slots_Zeus_Info Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private int currentTotalCount_;
		public int CurrentTotalCount
		{
			get { return currentTotalCount_; }
			set { currentTotalCount_ = value; }
		}

		private int usedCount_;
		public int UsedCount
		{
			get { return usedCount_; }
			set { usedCount_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private int muliper_;
		public int Muliper
		{
			get { return muliper_; }
			set { muliper_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			if (result_ != null)
			{
				output.WriteRawTag(26);
				output.WriteMessage(Result);
			}
			// CurrentTotalCount and UsedCount are separate int32 fields 4 and 5; nothing here ties
			// one value to the other.
			if (CurrentTotalCount != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(UsedCount);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(Gold);
			}
			if (Muliper != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(Muliper);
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
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (result_ != null)
			{
				// Example: a Result holding Multiple = 300 is 3 bytes, so this adds 1 + 1 + 3 = 5.
				size += 1 + CodedOutputStream.ComputeMessageSize(Result);
			}
			if (CurrentTotalCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(UsedCount);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			// Muliper = 0 costs nothing; Muliper = 5 costs 2 bytes.
			if (Muliper != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Muliper);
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
			state_ = 0;
			bet_ = 0L;
			// Set to null rather than reset, so the old nested instance is left alone for anyone
			// still holding it.
			result_ = null;
			currentTotalCount_ = 0;
			usedCount_ = 0;
			gold_ = 0L;
			muliper_ = 0;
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
					case 16:
						Bet = input.ReadInt64();
						break;
					case 26:
						// The first tag 26 allocates; a second tag reuses the object, whose
						// MergeFrom clears it, so only the last copy survives.
						if (result_ == null)
						{
							result_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(result_);
						break;
					case 32:
						CurrentTotalCount = input.ReadInt32();
						break;
					case 40:
						UsedCount = input.ReadInt32();
						break;
					case 48:
						Gold = input.ReadInt64();
						break;
					case 56:
						Muliper = input.ReadInt32();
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

	/// <summary>
	/// Holds RpcId at field 90 and ActorId at field 93, nothing else.
	/// </summary>
	[ETModel.Message(10646)]
	public class C2MP_TableSlotsMahjongWinsInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TableSlotsMahjongWinsInfo> _parser = new MessageParser<C2MP_TableSlotsMahjongWinsInfo>(() => (C2MP_TableSlotsMahjongWinsInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsMahjongWinsInfo)));
		public static MessageParser<C2MP_TableSlotsMahjongWinsInfo> Parser { get { return _parser; } }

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
			// RpcId is written first because 90 is below 93; the reader accepts either order.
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
				// Example: ActorId = 1 takes 2 + 1 = 3 bytes.
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Both fields are reset, so skipped input cannot leave earlier ids behind.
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

	/// <summary>
	/// Same fields and tags as MP2C_TableSlotsZeusInfo, including the M_Slots_Zeus_Item list at
	/// field 3.
	/// </summary>
	[ETModel.Message(10647)]
	public class MP2C_TableSlotsMahjongWinsInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsMahjongWinsInfo> _parser = new MessageParser<MP2C_TableSlotsMahjongWinsInfo>(() => (MP2C_TableSlotsMahjongWinsInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsMahjongWinsInfo)));
		public static MessageParser<MP2C_TableSlotsMahjongWinsInfo> Parser { get { return _parser; } }

		/// <summary>
		/// ForMessage(26, ...) pairs the field-3 tag with M_Slots_Zeus_Item.Parser, so this list is
		/// encoded the same way as MP2C_TableSlotsZeusInfo's.
		/// </summary>
		private static readonly FieldCodec<M_Slots_Zeus_Item> _repeated_result_codec = FieldCodec.ForMessage(26, M_Slots_Zeus_Item.Parser);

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		private RepeatedField<M_Slots_Zeus_Item> result_ = new RepeatedField<M_Slots_Zeus_Item>();
		public RepeatedField<M_Slots_Zeus_Item> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				// 8 is field 1, varint. Gold is field 1 here, while in M_Slots_Zeus_Info Gold is
				// field 3.
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			result_.WriteTo(output, _repeated_result_codec);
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			// A repeated message costs, per element, 1 tag byte, the length varint and the
			// element's size; an empty list costs 0.
			size += result_.CalculateSize(_repeated_result_codec);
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
			gold_ = 0L;
			bet_ = 0L;
			// Clears in place, so the list object stays the same across parses.
			result_.Clear();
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
						Gold = input.ReadInt64();
						break;
					case 16:
						Bet = input.ReadInt64();
						break;
					// Each tag 26 adds one item built by the pool-backed parser.
					case 26:
						result_.AddEntriesFrom(input, _repeated_result_codec);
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

	/// <summary>
	/// Same four fields as C2MP_Settle_SlotsZeus: Bet, Type, RpcId and ActorId at fields 1, 2, 90
	/// and 93.
	/// </summary>
	[ETModel.Message(10648)]
	public class C2MP_Settle_SlotsMahjongWins : Google.Protobuf.IMessage, IActorMapMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsMahjongWins> _parser = new MessageParser<C2MP_Settle_SlotsMahjongWins>(() => (C2MP_Settle_SlotsMahjongWins)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsMahjongWins)));
		public static MessageParser<C2MP_Settle_SlotsMahjongWins> Parser { get { return _parser; } }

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

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				// Bet is int64 and is written with WriteInt64 under tag 8 (field 1, varint).
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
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
			if (Bet != 0L)
			{
				// Example: Bet = 50 adds 2 bytes; Bet = 20000 needs 3 varint bytes and adds 4.
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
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
			// Resets to 0, so a missing Bet or Type reads as 0.
			bet_ = 0L;
			type_ = 0;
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
						Bet = input.ReadInt64();
						break;
					// Type is int32; the wire carries a varint, and ReadInt32 keeps its low 32
					// bits.
					case 16:
						Type = input.ReadInt32();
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

	/// <summary>
	/// Same layout as MP2C_Settle_SlotsZeus, with an M_Slots_Zeus_Info Info at field 2.
	/// </summary>
	[ETModel.Message(10649)]
	public class MP2C_Settle_SlotsMahjongWins : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsMahjongWins> _parser = new MessageParser<MP2C_Settle_SlotsMahjongWins>(() => (MP2C_Settle_SlotsMahjongWins)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsMahjongWins)));
		public static MessageParser<MP2C_Settle_SlotsMahjongWins> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		private M_Slots_Zeus_Info info_;
		public M_Slots_Zeus_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		private bool isFreeGame_;
		public bool IsFreeGame
		{
			get { return isFreeGame_; }
			set { isFreeGame_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// Field 2 is written only when the nested object exists, though its contents may still
			// be all defaults.
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// ComputeMessageSize(Info) is the length varint plus Info.CalculateSize(); an
				// empty Info gives 1 + 1 + 0 = 2 including the tag.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame)
			{
				size += 1 + 1;
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				// AwardNoticeId = 0 is omitted, so a reader cannot tell it from unset.
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			// Nulls Info, so a message without field 2 leaves no earlier nested object behind.
			info_ = null;
			isFreeGame_ = false;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 18:
						// A new nested object is created on the first tag 18 and filled by
						// ReadMessage under a length limit.
						if (info_ == null)
						{
							info_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(info_);
						break;
					case 24:
						IsFreeGame = input.ReadBool();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Two-field class: RpcId at field 90 and ActorId at field 93.
	/// </summary>
	[ETModel.Message(10650)]
	public class C2MP_FreeGame_SlotsMahjongWins : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsMahjongWins> _parser = new MessageParser<C2MP_FreeGame_SlotsMahjongWins>(() => (C2MP_FreeGame_SlotsMahjongWins)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsMahjongWins)));
		public static MessageParser<C2MP_FreeGame_SlotsMahjongWins> Parser { get { return _parser; } }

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
				// 208, 5 is the two-byte varint of tag 720; writing a one-byte tag here would
				// shift every byte that follows.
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
				// ActorId = 1,000,000 takes 3 varint bytes, so 5 with the tag.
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

	/// <summary>
	/// Same fields and tags as MP2C_FreeGame_SlotsZeus: State, FreeGame, RemainingCount, TotalGold,
	/// AwardNoticeId, RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10651)]
	public class MP2C_FreeGame_SlotsMahjongWins : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsMahjongWins> _parser = new MessageParser<MP2C_FreeGame_SlotsMahjongWins>(() => (MP2C_FreeGame_SlotsMahjongWins)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsMahjongWins)));
		public static MessageParser<MP2C_FreeGame_SlotsMahjongWins> Parser { get { return _parser; } }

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

		/// <summary>
		/// Typed M_Slots_Zeus_Info, so its Result is a list of item messages.
		/// </summary>
		private M_Slots_Zeus_Info freeGame_;
		public M_Slots_Zeus_Info FreeGame
		{
			get { return freeGame_; }
			set { freeGame_ = value; }
		}

		private int remainingCount_;
		public int RemainingCount
		{
			get { return remainingCount_; }
			set { remainingCount_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (freeGame_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(FreeGame);
			}
			// RemainingCount is an int32 at field 3, tag 24.
			if (RemainingCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (freeGame_ != null)
			{
				// Example: a FreeGame with Gold = 1 and Multiple = 1 is 4 bytes, so this adds 1 +
				// 1 + 4 = 6.
				size += 1 + CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
				// 2 tag bytes, then ComputeStringSize: the length varint plus the UTF-8 byte
				// count, so characters outside ASCII count more than one byte each.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			freeGame_ = null;
			remainingCount_ = 0;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
					case 18:
						// Allocates only when field 2 appears, so FreeGame stays null in a message
						// that omits it.
						if (freeGame_ == null)
						{
							freeGame_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(freeGame_);
						break;
					case 24:
						RemainingCount = input.ReadInt32();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10652)]
	public class C2MP_FreeGame_SlotsMahjongWins_Reconnect : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsMahjongWins_Reconnect> _parser = new MessageParser<C2MP_FreeGame_SlotsMahjongWins_Reconnect>(() => (C2MP_FreeGame_SlotsMahjongWins_Reconnect)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsMahjongWins_Reconnect)));
		public static MessageParser<C2MP_FreeGame_SlotsMahjongWins_Reconnect> Parser { get { return _parser; } }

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
				// 2 + ComputeInt32Size(RpcId): the constant 2 matches the two raw tag bytes
				// written in WriteTo.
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
					// SkipLastField uses the wire type of the last tag to know how many bytes to
					// pass over.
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

	/// <summary>
	/// Same ten fields and tags as MP2C_FreeGame_SlotsZeus_Reconnect: State, Bet, the nested
	/// Result, two counts, Gold, Muliper, and fields 90 to 92.
	/// </summary>
	[ETModel.Message(10653)]
	public class MP2C_FreeGame_SlotsMahjongWins_Reconnect : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsMahjongWins_Reconnect> _parser = new MessageParser<MP2C_FreeGame_SlotsMahjongWins_Reconnect>(() => (MP2C_FreeGame_SlotsMahjongWins_Reconnect)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsMahjongWins_Reconnect)));
		public static MessageParser<MP2C_FreeGame_SlotsMahjongWins_Reconnect> Parser { get { return _parser; } }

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

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		/// <summary>
		/// One nested M_Slots_Zeus_Info, null when field 3 is absent.
		/// </summary>
		private M_Slots_Zeus_Info result_;
		public M_Slots_Zeus_Info Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		private int currentTotalCount_;
		public int CurrentTotalCount
		{
			get { return currentTotalCount_; }
			set { currentTotalCount_ = value; }
		}

		private int usedCount_;
		public int UsedCount
		{
			get { return usedCount_; }
			set { usedCount_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private int muliper_;
		public int Muliper
		{
			get { return muliper_; }
			set { muliper_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			// Writes tag 26, then the nested length and body; an empty non-null Result still emits
			// 2 bytes.
			if (result_ != null)
			{
				output.WriteRawTag(26);
				output.WriteMessage(Result);
			}
			if (CurrentTotalCount != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(UsedCount);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(Gold);
			}
			if (Muliper != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(Muliper);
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
			// Bet = 64 fits in 1 varint byte, so 2; Bet = 128 needs 2, so 3.
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (result_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Result);
			}
			if (CurrentTotalCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CurrentTotalCount);
			}
			if (UsedCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(UsedCount);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Muliper != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Muliper);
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
			state_ = 0;
			bet_ = 0L;
			// Reset to null, so the nested object is rebuilt only if this stream carries field 3.
			result_ = null;
			currentTotalCount_ = 0;
			usedCount_ = 0;
			gold_ = 0L;
			muliper_ = 0;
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
					case 16:
						Bet = input.ReadInt64();
						break;
					case 26:
						if (result_ == null)
						{
							result_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(result_);
						break;
					case 32:
						CurrentTotalCount = input.ReadInt32();
						break;
					case 40:
						UsedCount = input.ReadInt32();
						break;
					case 48:
						Gold = input.ReadInt64();
						break;
					// Muliper, the int32 at field 7.
					case 56:
						Muliper = input.ReadInt32();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10654)]
	public class C2MP_TableSlotsStarlightPrincessInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TableSlotsStarlightPrincessInfo> _parser = new MessageParser<C2MP_TableSlotsStarlightPrincessInfo>(() => (C2MP_TableSlotsStarlightPrincessInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsStarlightPrincessInfo)));
		public static MessageParser<C2MP_TableSlotsStarlightPrincessInfo> Parser { get { return _parser; } }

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
				// 232, 5 is the varint of 744, the tag for field 93 as a varint.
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
				// Example: RpcId 0 and ActorId 5 give 0 + 3 = 3 bytes.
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

	/// <summary>
	/// Same layout as MP2C_TableSlotsZeusInfo and MP2C_TableSlotsMahjongWinsInfo: Gold, Bet, a
	/// repeated M_Slots_Zeus_Item Result at field 3, and RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10655)]
	public class MP2C_TableSlotsStarlightPrincessInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsStarlightPrincessInfo> _parser = new MessageParser<MP2C_TableSlotsStarlightPrincessInfo>(() => (MP2C_TableSlotsStarlightPrincessInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsStarlightPrincessInfo)));
		public static MessageParser<MP2C_TableSlotsStarlightPrincessInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 26 is field 3, wire type 2; each element is length-delimited.
		/// </summary>
		private static readonly FieldCodec<M_Slots_Zeus_Item> _repeated_result_codec = FieldCodec.ForMessage(26, M_Slots_Zeus_Item.Parser);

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		private RepeatedField<M_Slots_Zeus_Item> result_ = new RepeatedField<M_Slots_Zeus_Item>();
		public RepeatedField<M_Slots_Zeus_Item> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			// Each item is written as tag 26, its size as a varint, then the output of its own
			// WriteTo.
			result_.WriteTo(output, _repeated_result_codec);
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			// Example: one item with an empty list has a body of 0, so the list costs 1 + 1 + 0 =
			// 2.
			size += result_.CalculateSize(_repeated_result_codec);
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
			gold_ = 0L;
			bet_ = 0L;
			// Clear empties the existing list in place before new items are appended.
			result_.Clear();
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
						Gold = input.ReadInt64();
						break;
					case 16:
						Bet = input.ReadInt64();
						break;
					// Items are appended in the order their tags arrive.
					case 26:
						result_.AddEntriesFrom(input, _repeated_result_codec);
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

	/// <summary>
	/// Holds Bet at field 1, Type at field 2, plus RpcId and ActorId; it produces the same bytes as
	/// C2MP_Settle_SlotsZeus for the same values.
	/// </summary>
	[ETModel.Message(10656)]
	public class C2MP_Settle_SlotsStarlightPrincess : Google.Protobuf.IMessage, IActorMapMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsStarlightPrincess> _parser = new MessageParser<C2MP_Settle_SlotsStarlightPrincess>(() => (C2MP_Settle_SlotsStarlightPrincess)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsStarlightPrincess)));
		public static MessageParser<C2MP_Settle_SlotsStarlightPrincess> Parser { get { return _parser; } }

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

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			// Type = 3 writes tag 16 and the single byte 3.
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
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
			if (Bet != 0L)
			{
				// A negative Bet takes 10 varint bytes, so 11 with the tag.
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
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
			bet_ = 0L;
			type_ = 0;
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
					// 8 is field 1 as a varint, read as int64.
					case 8:
						Bet = input.ReadInt64();
						break;
					case 16:
						Type = input.ReadInt32();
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

	/// <summary>
	/// Same layout as MP2C_Settle_SlotsZeus, with Info typed M_Slots_Zeus_Info at field 2.
	/// </summary>
	[ETModel.Message(10657)]
	public class MP2C_Settle_SlotsStarlightPrincess : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsStarlightPrincess> _parser = new MessageParser<MP2C_Settle_SlotsStarlightPrincess>(() => (MP2C_Settle_SlotsStarlightPrincess)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsStarlightPrincess)));
		public static MessageParser<MP2C_Settle_SlotsStarlightPrincess> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Nested Info is optional; null means field 2 was not in the stream.
		/// </summary>
		private M_Slots_Zeus_Info info_;
		public M_Slots_Zeus_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		private bool isFreeGame_;
		public bool IsFreeGame
		{
			get { return isFreeGame_; }
			set { isFreeGame_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			// TotalGold is an int64 at field 4, tag 32.
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame)
			{
				size += 1 + 1;
			}
			if (TotalGold != 0L)
			{
				// Example: TotalGold = 123456 needs 3 varint bytes, so 4.
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			// Set to null so each parse decides afresh whether Info exists.
			info_ = null;
			isFreeGame_ = false;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 18:
						// The first tag 18 creates Info. ReadMessage reads the length, limits the
						// stream to it and runs Info.MergeFrom.
						if (info_ == null)
						{
							info_ = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(info_);
						break;
					case 24:
						IsFreeGame = input.ReadBool();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10658)]
	public class C2MP_TableSlotsDFDC2Info : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TableSlotsDFDC2Info> _parser = new MessageParser<C2MP_TableSlotsDFDC2Info>(() => (C2MP_TableSlotsDFDC2Info)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsDFDC2Info)));
		public static MessageParser<C2MP_TableSlotsDFDC2Info> Parser { get { return _parser; } }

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
			// Written in field order 90 then 93; the reader's switch does not depend on that
			// order.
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
					// 744 is field 93 as a varint; other tags are skipped.
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Holds Gold and Bet at fields 1 and 2, an int32 Symbol at field 3 and an int64 GrandJp at
	/// field 4, then RpcId, Error and Message. Unlike the Zeus table class, it has no item list.
	/// </summary>
	[ETModel.Message(10659)]
	public class MP2C_TableSlotsDFDC2Info : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsDFDC2Info> _parser = new MessageParser<MP2C_TableSlotsDFDC2Info>(() => (MP2C_TableSlotsDFDC2Info)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsDFDC2Info)));
		public static MessageParser<MP2C_TableSlotsDFDC2Info> Parser { get { return _parser; } }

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		/// <summary>
		/// Symbol is a plain int32; this class gives no meaning to its values.
		/// </summary>
		private int symbol_;
		public int Symbol
		{
			get { return symbol_; }
			set { symbol_ = value; }
		}

		private long grandJp_;
		public long GrandJp
		{
			get { return grandJp_; }
			set { grandJp_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
			}
			if (Symbol != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Symbol);
			}
			// GrandJp uses tag 32 (field 4) here, while M_Slots_DFDC2Info keeps its GrandJp at
			// field 6.
			if (GrandJp != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(GrandJp);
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Symbol != 0)
			{
				// Symbol = 1 costs 2 bytes; Symbol = -1 costs 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(Symbol);
			}
			if (GrandJp != 0L)
			{
				// Example: GrandJp = 1,000,000,000 needs 5 varint bytes, so 6.
				size += 1 + CodedOutputStream.ComputeInt64Size(GrandJp);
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
			gold_ = 0L;
			bet_ = 0L;
			// Symbol is reset along with the others, so an omitted Symbol reads as 0.
			symbol_ = 0;
			grandJp_ = 0L;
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
						Gold = input.ReadInt64();
						break;
					case 16:
						Bet = input.ReadInt64();
						break;
					// 24 is field 3 as a varint, read into Symbol.
					case 24:
						Symbol = input.ReadInt32();
						break;
					case 32:
						GrandJp = input.ReadInt64();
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

	/// <summary>
	/// Holds Bet at field 1, Symbol at field 2 and Type at field 3, then RpcId and ActorId. Type
	/// sits one field later than in the other settle classes because Symbol takes field 2.
	/// </summary>
	[ETModel.Message(10660)]
	public class C2MP_Settle_SlotsDFDC2 : Google.Protobuf.IMessage, IActorMapMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsDFDC2> _parser = new MessageParser<C2MP_Settle_SlotsDFDC2>(() => (C2MP_Settle_SlotsDFDC2)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsDFDC2)));
		public static MessageParser<C2MP_Settle_SlotsDFDC2> Parser { get { return _parser; } }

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

		private int symbol_;
		public int Symbol
		{
			get { return symbol_; }
			set { symbol_ = value; }
		}

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (Symbol != 0)
			{
				// Tag 16 here is Symbol (field 2), while in C2MP_Settle_SlotsZeus the same tag
				// carries Type, so the two classes cannot decode each other's bytes correctly.
				output.WriteRawTag(16);
				output.WriteInt32(Symbol);
			}
			if (Type != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Type);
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
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Symbol != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Symbol);
			}
			if (Type != 0)
			{
				// Example: Bet = 10, Symbol = 3 and Type = 1 give 2 + 2 + 2 = 6 bytes before the
				// ids.
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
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
			bet_ = 0L;
			symbol_ = 0;
			type_ = 0;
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
						Bet = input.ReadInt64();
						break;
					case 16:
						Symbol = input.ReadInt32();
						break;
					// 24 is field 3, Type.
					case 24:
						Type = input.ReadInt32();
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

	/// <summary>
	/// Uses the same field numbers as the other settle classes, but Info is an M_Slots_DFDC2Info,
	/// which adds JPType, JPGold and GrandJp.
	/// </summary>
	[ETModel.Message(10661)]
	public class MP2C_Settle_SlotsDFDC2 : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsDFDC2> _parser = new MessageParser<MP2C_Settle_SlotsDFDC2>(() => (MP2C_Settle_SlotsDFDC2)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsDFDC2)));
		public static MessageParser<MP2C_Settle_SlotsDFDC2> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Typed M_Slots_DFDC2Info, so field 2 has to be decoded with this class rather than
		/// MP2C_Settle_SlotsZeus to read the extra fields.
		/// </summary>
		private M_Slots_DFDC2Info info_;
		public M_Slots_DFDC2Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		private bool isFreeGame_;
		public bool IsFreeGame
		{
			get { return isFreeGame_; }
			set { isFreeGame_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// Example: an Info with JPType = 1 and GrandJp = 5 is 4 bytes, so this adds 1 + 1
				// + 4 = 6.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame)
			{
				size += 1 + 1;
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			// Dropped to null; a new M_Slots_DFDC2Info is made only if tag 18 arrives.
			info_ = null;
			isFreeGame_ = false;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 18:
						if (info_ == null)
						{
							// Allocated with new, not from MessagePool.
							info_ = new M_Slots_DFDC2Info();
						}
						input.ReadMessage(info_);
						break;
					case 24:
						IsFreeGame = input.ReadBool();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10662)]
	public class C2MP_FreeGame_SlotsDFDC2 : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsDFDC2> _parser = new MessageParser<C2MP_FreeGame_SlotsDFDC2>(() => (C2MP_FreeGame_SlotsDFDC2)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsDFDC2)));
		public static MessageParser<C2MP_FreeGame_SlotsDFDC2> Parser { get { return _parser; } }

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
			// ActorId 0 is left out, so an instance with RpcId 0 and ActorId 0 writes no bytes.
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
					// Tag 720 is RpcId and tag 744 is ActorId; nothing else is kept.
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

	/// <summary>
	/// Same tags as MP2C_FreeGame_SlotsZeus, but FreeGame is an M_Slots_DFDC2Info.
	/// </summary>
	[ETModel.Message(10663)]
	public class MP2C_FreeGame_SlotsDFDC2 : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsDFDC2> _parser = new MessageParser<MP2C_FreeGame_SlotsDFDC2>(() => (MP2C_FreeGame_SlotsDFDC2)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsDFDC2)));
		public static MessageParser<MP2C_FreeGame_SlotsDFDC2> Parser { get { return _parser; } }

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

		/// <summary>
		/// Null unless field 2 was read. Its Result is a packed int list, unlike the item list in
		/// M_Slots_Zeus_Info.
		/// </summary>
		private M_Slots_DFDC2Info freeGame_;
		public M_Slots_DFDC2Info FreeGame
		{
			get { return freeGame_; }
			set { freeGame_ = value; }
		}

		private int remainingCount_;
		public int RemainingCount
		{
			get { return remainingCount_; }
			set { remainingCount_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (freeGame_ != null)
			{
				output.WriteRawTag(18);
				// WriteMessage writes FreeGame's size first, so FreeGame's CalculateSize and
				// WriteTo must agree.
				output.WriteMessage(FreeGame);
			}
			if (RemainingCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (freeGame_ != null)
			{
				// Example: a FreeGame with Result [1, 2] and Gold = 9 is 4 + 2 = 6 bytes, so this
				// adds 8.
				size += 1 + CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			freeGame_ = null;
			remainingCount_ = 0;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
					case 18:
						// A repeated field 2 merges into the existing object, whose MergeFrom
						// clears it first.
						if (freeGame_ == null)
						{
							freeGame_ = new M_Slots_DFDC2Info();
						}
						input.ReadMessage(freeGame_);
						break;
					case 24:
						RemainingCount = input.ReadInt32();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Carries Bet and Symbol at fields 1 and 2 with RpcId and ActorId. Here Bet is int32, not
	/// int64 as in the other classes.
	/// </summary>
	[ETModel.Message(10664)]
	public class C2MP_SlotsDFDC2_Switch_Bet : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_SlotsDFDC2_Switch_Bet> _parser = new MessageParser<C2MP_SlotsDFDC2_Switch_Bet>(() => (C2MP_SlotsDFDC2_Switch_Bet)MessagePool.Instance.Fetch(typeof(C2MP_SlotsDFDC2_Switch_Bet)));
		public static MessageParser<C2MP_SlotsDFDC2_Switch_Bet> Parser { get { return _parser; } }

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
		/// As an int32, Bet cannot carry values beyond the int range; an int64 reader of field 1
		/// still decodes the same value, since both are varints.
		/// </summary>
		private int bet_;
		public int Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		private int symbol_;
		public int Symbol
		{
			get { return symbol_; }
			set { symbol_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Compared with 0 rather than 0L, and written with WriteInt32.
			if (Bet != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Bet);
			}
			if (Symbol != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Symbol);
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
			if (Bet != 0)
			{
				// Bet = 500 takes 2 varint bytes, so 3.
				size += 1 + CodedOutputStream.ComputeInt32Size(Bet);
			}
			if (Symbol != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Symbol);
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
			bet_ = 0;
			symbol_ = 0;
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
						// ReadInt32 keeps only the low 32 bits, so a larger value sent at field 1
						// is truncated.
						Bet = input.ReadInt32();
						break;
					case 16:
						Symbol = input.ReadInt32();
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

	/// <summary>
	/// Holds only GrandJp at field 1, plus RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10665)]
	public class MP2C_SlotsDFDC2_Switch_Bet : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_SlotsDFDC2_Switch_Bet> _parser = new MessageParser<MP2C_SlotsDFDC2_Switch_Bet>(() => (MP2C_SlotsDFDC2_Switch_Bet)MessagePool.Instance.Fetch(typeof(MP2C_SlotsDFDC2_Switch_Bet)));
		public static MessageParser<MP2C_SlotsDFDC2_Switch_Bet> Parser { get { return _parser; } }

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

		private long grandJp_;
		public long GrandJp
		{
			get { return grandJp_; }
			set { grandJp_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (GrandJp != 0L)
			{
				// 8 is field 1 as a varint; GrandJp is field 1 here, unlike field 4 in
				// MP2C_TableSlotsDFDC2Info.
				output.WriteRawTag(8);
				output.WriteInt64(GrandJp);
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
			if (GrandJp != 0L)
			{
				// Example: GrandJp = 99 gives 1 + 1 = 2.
				size += 1 + CodedOutputStream.ComputeInt64Size(GrandJp);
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
			// All four fields are reset, with message_ set to the empty string so Message.Length
			// stays safe to read.
			grandJp_ = 0L;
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
						GrandJp = input.ReadInt64();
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

	/// <summary>
	/// Holds Gold and Bet at fields 1 and 2 plus RpcId, Error and Message; unlike the Zeus table
	/// class, there is no item list.
	/// </summary>
	[ETModel.Message(10666)]
	public class MP2C_TableSlotsPandaInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsPandaInfo> _parser = new MessageParser<MP2C_TableSlotsPandaInfo>(() => (MP2C_TableSlotsPandaInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsPandaInfo)));
		public static MessageParser<MP2C_TableSlotsPandaInfo> Parser { get { return _parser; } }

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				// Gold is an int64 at field 1.
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				// Bet = 0 is skipped; Bet = 1 costs 2 bytes.
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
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
			gold_ = 0L;
			bet_ = 0L;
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
						Gold = input.ReadInt64();
						break;
					// 16 is field 2, Bet.
					case 16:
						Bet = input.ReadInt64();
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

	/// <summary>
	/// Holds Bet at field 1 with RpcId and ActorId; unlike the other settle classes, there is no
	/// Type field.
	/// </summary>
	[ETModel.Message(10667)]
	public class C2MP_Settle_SlotsPanda : Google.Protobuf.IMessage, IActorMapMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsPanda> _parser = new MessageParser<C2MP_Settle_SlotsPanda>(() => (C2MP_Settle_SlotsPanda)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsPanda)));
		public static MessageParser<C2MP_Settle_SlotsPanda> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
			// Bet is the only game field, so with Bet 0 only the ids are written.
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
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
			if (Bet != 0L)
			{
				// Example: Bet = 100 gives 2, RpcId = 1 gives 3 and ActorId = 1 gives 3, 8 in
				// total.
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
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
			bet_ = 0L;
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
					// A tag 16 from a sender that includes a Type would be skipped here.
					case 8:
						Bet = input.ReadInt64();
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

	/// <summary>
	/// Uses the same field numbers as the other settle classes, with Info typed M_Slots_Panda_Info.
	/// </summary>
	[ETModel.Message(10668)]
	public class MP2C_Settle_SlotsPanda : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsPanda> _parser = new MessageParser<MP2C_Settle_SlotsPanda>(() => (MP2C_Settle_SlotsPanda)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsPanda)));
		public static MessageParser<MP2C_Settle_SlotsPanda> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// M_Slots_Panda_Info holds a packed int Result, Multiple and Gold.
		/// </summary>
		private M_Slots_Panda_Info info_;
		public M_Slots_Panda_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		private bool isFreeGame_;
		public bool IsFreeGame
		{
			get { return isFreeGame_; }
			set { isFreeGame_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				// Writes tag 18, then Info's length, which WriteMessage takes from
				// Info.CalculateSize.
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (IsFreeGame)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsFreeGame);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// Example: an Info with Result [7, 8, 9] and Multiple = 2 is 5 + 2 = 7 bytes, so
				// this adds 9.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (IsFreeGame)
			{
				size += 1 + 1;
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			info_ = null;
			isFreeGame_ = false;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 18:
						if (info_ == null)
						{
							// Allocated with new on the first tag 18.
							info_ = new M_Slots_Panda_Info();
						}
						input.ReadMessage(info_);
						break;
					case 24:
						IsFreeGame = input.ReadBool();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10669)]
	public class C2MP_FreeGame_SlotsPanda : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsPanda> _parser = new MessageParser<C2MP_FreeGame_SlotsPanda>(() => (C2MP_FreeGame_SlotsPanda)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsPanda)));
		public static MessageParser<C2MP_FreeGame_SlotsPanda> Parser { get { return _parser; } }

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
				// The constant tag bytes must stay in step with the 2 added in CalculateSize.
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

	/// <summary>
	/// Same tags as MP2C_FreeGame_SlotsZeus, with FreeGame typed M_Slots_Panda_Info.
	/// </summary>
	[ETModel.Message(10670)]
	public class MP2C_FreeGame_SlotsPanda : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_SlotsPanda> _parser = new MessageParser<MP2C_FreeGame_SlotsPanda>(() => (MP2C_FreeGame_SlotsPanda)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsPanda)));
		public static MessageParser<MP2C_FreeGame_SlotsPanda> Parser { get { return _parser; } }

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

		/// <summary>
		/// Null when the message has no field 2.
		/// </summary>
		private M_Slots_Panda_Info freeGame_;
		public M_Slots_Panda_Info FreeGame
		{
			get { return freeGame_; }
			set { freeGame_ = value; }
		}

		private int remainingCount_;
		public int RemainingCount
		{
			get { return remainingCount_; }
			set { remainingCount_ = value; }
		}

		private long totalGold_;
		public long TotalGold
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}

		private long awardNoticeId_;
		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (freeGame_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(FreeGame);
			}
			// RemainingCount is skipped at 0, so 0 and absent read the same.
			if (RemainingCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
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
			if (freeGame_ != null)
			{
				// Example: a FreeGame with Gold = 500 is 3 bytes, so this adds 1 + 1 + 3 = 5.
				size += 1 + CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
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
			state_ = 0;
			freeGame_ = null;
			remainingCount_ = 0;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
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
					case 18:
						if (freeGame_ == null)
						{
							// Created only when tag 18 appears, and reused if it appears again.
							freeGame_ = new M_Slots_Panda_Info();
						}
						input.ReadMessage(freeGame_);
						break;
					case 24:
						RemainingCount = input.ReadInt32();
						break;
					case 32:
						TotalGold = input.ReadInt64();
						break;
					case 40:
						AwardNoticeId = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId; for the same values its bytes match C2MP_FreeGame_SlotsPanda,
	/// and only the class differs.
	/// </summary>
	[ETModel.Message(10671)]
	public class C2MP_FreeGame_SlotsPanda_Immediate : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsPanda_Immediate> _parser = new MessageParser<C2MP_FreeGame_SlotsPanda_Immediate>(() => (C2MP_FreeGame_SlotsPanda_Immediate)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsPanda_Immediate)));
		public static MessageParser<C2MP_FreeGame_SlotsPanda_Immediate> Parser { get { return _parser; } }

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
				// Example: RpcId = 16384 needs 3 varint bytes, so 2 + 3 = 5.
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10672)]
	public class C2MP_SlotsPanda_FreeGameCount : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_SlotsPanda_FreeGameCount> _parser = new MessageParser<C2MP_SlotsPanda_FreeGameCount>(() => (C2MP_SlotsPanda_FreeGameCount)MessagePool.Instance.Fetch(typeof(C2MP_SlotsPanda_FreeGameCount)));
		public static MessageParser<C2MP_SlotsPanda_FreeGameCount> Parser { get { return _parser; } }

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
			// ActorId is written last, since 93 is the highest field.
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

	/// <summary>
	/// Holds State, Num and Scater as int32 at fields 1 to 3, then RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10673)]
	public class MP2C_SlotsPanda_FreeGameCount : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_SlotsPanda_FreeGameCount> _parser = new MessageParser<MP2C_SlotsPanda_FreeGameCount>(() => (MP2C_SlotsPanda_FreeGameCount)MessagePool.Instance.Fetch(typeof(MP2C_SlotsPanda_FreeGameCount)));
		public static MessageParser<MP2C_SlotsPanda_FreeGameCount> Parser { get { return _parser; } }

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

		private int num_;
		public int Num
		{
			get { return num_; }
			set { num_ = value; }
		}

		/// <summary>
		/// Scater is a plain int32 at field 3.
		/// </summary>
		private int scater_;
		public int Scater
		{
			get { return scater_; }
			set { scater_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Num != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Num);
			}
			// 24 is field 3 as a varint.
			if (Scater != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Scater);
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
			if (Num != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Num);
			}
			if (Scater != 0)
			{
				// Example: State = 1, Num = 10 and Scater = 3 add 2 + 2 + 2 = 6 bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(Scater);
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
			state_ = 0;
			num_ = 0;
			scater_ = 0;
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
					// 16 is field 2, Num.
					case 16:
						Num = input.ReadInt32();
						break;
					case 24:
						Scater = input.ReadInt32();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10674)]
	public class C2MP_TableSlotsFFFInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TableSlotsFFFInfo> _parser = new MessageParser<C2MP_TableSlotsFFFInfo>(() => (C2MP_TableSlotsFFFInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsFFFInfo)));
		public static MessageParser<C2MP_TableSlotsFFFInfo> Parser { get { return _parser; } }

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
				// 2 tag bytes plus the RpcId varint; RpcId = 1 gives 3.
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

	/// <summary>
	/// Holds Gold and Bet at fields 1 and 2 plus RpcId, Error and Message; for equal values it
	/// produces the same bytes as MP2C_TableSlotsPandaInfo.
	/// </summary>
	[ETModel.Message(10675)]
	public class MP2C_TableSlotsFFFInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsFFFInfo> _parser = new MessageParser<MP2C_TableSlotsFFFInfo>(() => (MP2C_TableSlotsFFFInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsFFFInfo)));
		public static MessageParser<MP2C_TableSlotsFFFInfo> Parser { get { return _parser; } }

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Writes tag 8, then Gold's varint; a zero Gold is skipped.
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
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
				// An empty Message is skipped; Message = "a" costs 2 + 1 + 1 = 4.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			gold_ = 0L;
			bet_ = 0L;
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
						Gold = input.ReadInt64();
						break;
					case 16:
						Bet = input.ReadInt64();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10676)]
	public class C2MP_TableSlotsWLInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TableSlotsWLInfo> _parser = new MessageParser<C2MP_TableSlotsWLInfo>(() => (C2MP_TableSlotsWLInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsWLInfo)));
		public static MessageParser<C2MP_TableSlotsWLInfo> Parser { get { return _parser; } }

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
			// ActorId = 0 is left out, and the reader then sees 0.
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

	/// <summary>
	/// Holds Gold and Bet plus RpcId, Error and Message, with the same tags as
	/// MP2C_TableSlotsFFFInfo.
	/// </summary>
	[ETModel.Message(10677)]
	public class MP2C_TableSlotsWLInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_TableSlotsWLInfo> _parser = new MessageParser<MP2C_TableSlotsWLInfo>(() => (MP2C_TableSlotsWLInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsWLInfo)));
		public static MessageParser<MP2C_TableSlotsWLInfo> Parser { get { return _parser; } }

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

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private long bet_;
		public long Bet
		{
			get { return bet_; }
			set { bet_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Bet);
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
			if (Gold != 0L)
			{
				// Example: Gold = 2^31 needs 5 varint bytes, so 6.
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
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
			gold_ = 0L;
			bet_ = 0L;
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
					// 8 is Gold and 16 is Bet; both are read as int64.
					case 8:
						Gold = input.ReadInt64();
						break;
					case 16:
						Bet = input.ReadInt64();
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

	/// <summary>
	/// Holds Bet and Type at fields 1 and 2 with RpcId and ActorId, the same layout as
	/// C2MP_Settle_SlotsZeus.
	/// </summary>
	[ETModel.Message(10678)]
	public class C2MP_Settle_SlotsWL : Google.Protobuf.IMessage, IActorMapMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsWL> _parser = new MessageParser<C2MP_Settle_SlotsWL>(() => (C2MP_Settle_SlotsWL)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsWL)));
		public static MessageParser<C2MP_Settle_SlotsWL> Parser { get { return _parser; } }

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

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			// Type = 0 writes nothing for field 2.
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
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
			if (Bet != 0L)
			{
				// Bet = 127 fits in one varint byte (2 in all); 128 needs two (3 in all).
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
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
			bet_ = 0L;
			type_ = 0;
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
						Bet = input.ReadInt64();
						break;
					// 16 is Type, read as int32.
					case 16:
						Type = input.ReadInt32();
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10679)]
	public class C2MP_TableSlotsWL2Info : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TableSlotsWL2Info> _parser = new MessageParser<C2MP_TableSlotsWL2Info>(() => (C2MP_TableSlotsWL2Info)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsWL2Info)));
		public static MessageParser<C2MP_TableSlotsWL2Info> Parser { get { return _parser; } }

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
				// 232, 5 is tag 744 as a varint.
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10680)]
	public class C2MP_FreeGame_SlotsPiggyBanker : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsPiggyBanker> _parser = new MessageParser<C2MP_FreeGame_SlotsPiggyBanker>(() => (C2MP_FreeGame_SlotsPiggyBanker)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsPiggyBanker)));
		public static MessageParser<C2MP_FreeGame_SlotsPiggyBanker> Parser { get { return _parser; } }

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
				// Example: ActorId = 10 gives 2 + 1 = 3; a negative one gives 12.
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10681)]
	public class C2MP_FreeGame_Select_SlotsPiggyBanker : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_Select_SlotsPiggyBanker> _parser = new MessageParser<C2MP_FreeGame_Select_SlotsPiggyBanker>(() => (C2MP_FreeGame_Select_SlotsPiggyBanker)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_Select_SlotsPiggyBanker)));
		public static MessageParser<C2MP_FreeGame_Select_SlotsPiggyBanker> Parser { get { return _parser; } }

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
			// Written as the raw tag bytes 208, 5, then the RpcId varint.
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

	/// <summary>
	/// Holds State at field 1 plus RpcId, Error and Message, nothing else.
	/// </summary>
	[ETModel.Message(10682)]
	public class MP2C_FreeGame_Select_SlotsPiggyBanker : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_Select_SlotsPiggyBanker> _parser = new MessageParser<MP2C_FreeGame_Select_SlotsPiggyBanker>(() => (MP2C_FreeGame_Select_SlotsPiggyBanker)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_Select_SlotsPiggyBanker)));
		public static MessageParser<MP2C_FreeGame_Select_SlotsPiggyBanker> Parser { get { return _parser; } }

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
				// 8 is field 1 as a varint; State = 0 is not written.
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
				// Example: State = 2 and Error = 1 give 2 + 3 = 5 bytes.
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

	/// <summary>
	/// Holds only RpcId and ActorId, at fields 90 and 93.
	/// </summary>
	[ETModel.Message(10683)]
	public class C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus : Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus> _parser = new MessageParser<C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus>(() => (C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus)));
		public static MessageParser<C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus> Parser { get { return _parser; } }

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
				// RpcId = 0 contributes nothing.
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

	/// <summary>
	/// Holds State at field 1, an optional nested M_Slots_PiggyBanker_Bonus_Info at field 2, then
	/// RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10684)]
	public class MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus : Google.Protobuf.IMessage, IActorMapResponse
	{
		private static readonly MessageParser<MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus> _parser = new MessageParser<MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus>(() => (MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus)));
		public static MessageParser<MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus> Parser { get { return _parser; } }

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

		/// <summary>
		/// Null when field 2 is absent; check it before reading its lists.
		/// </summary>
		private M_Slots_PiggyBanker_Bonus_Info bonusInfo_;
		public M_Slots_PiggyBanker_Bonus_Info BonusInfo
		{
			get { return bonusInfo_; }
			set { bonusInfo_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (bonusInfo_ != null)
			{
				// Writes tag 18, then BonusInfo's size and bytes; BonusInfo's own WriteTo and
				// CalculateSize, item list included, must agree.
				output.WriteRawTag(18);
				output.WriteMessage(BonusInfo);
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
			if (bonusInfo_ != null)
			{
				// Example: a BonusInfo with Gold = 1 and SpinCount = 5 is 4 bytes, so this adds 1
				// + 1 + 4 = 6.
				size += 1 + CodedOutputStream.ComputeMessageSize(BonusInfo);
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
			state_ = 0;
			// Set to null, so a message without field 2 keeps no earlier bonus data.
			bonusInfo_ = null;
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
					case 18:
						// Created with new on the first tag 18. A repeat reuses it, and its
						// MergeFrom clears both lists and the scalars first.
						if (bonusInfo_ == null)
						{
							bonusInfo_ = new M_Slots_PiggyBanker_Bonus_Info();
						}
						input.ReadMessage(bonusInfo_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						// The last tag 738 read sets Message; earlier ones are overwritten.
						Message = input.ReadString();
						break;
				}
			}
		}
	}
}
