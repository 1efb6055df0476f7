/*
 * Defines protobuf message classes that encode and decode themselves by hand with
 * Google.Protobuf's CodedOutputStream and CodedInputStream. Each class keeps private fields behind
 * properties. WriteTo emits only fields that differ from their defaults, and CalculateSize
 * predicts exactly that byte count. MergeFrom zeroes every field and then dispatches on each raw
 * wire tag. Each static Parser gets its instances from MessagePool, so a parsed object may be a
 * reused one, which is why MergeFrom must clear state before reading. The reply fields RpcId,
 * Error and Message, and every ActorId, sit on field numbers 90 and up with two-byte tags, while
 * payload fields start at field 1.
 */
using System;
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Response carrying one nested M_ChatUser_Info on field 1 beside RpcId (field 90), Error (91)
	/// and Message (92). The attribute tags the class with the number 10191.
	/// </summary>
	[ETModel.Message(10191)]
	public class MH2CHAT_ChatUser_Info : Google.Protobuf.IMessage, IResponse, IMessage
	{
		/// <summary>
		/// The parser's factory fetches instances from MessagePool instead of allocating them, so
		/// parsing may hand back an object that held other values before; MergeFrom's reset is what
		/// makes that reuse correct.
		/// </summary>
		private static readonly MessageParser<MH2CHAT_ChatUser_Info> _parser = new MessageParser<MH2CHAT_ChatUser_Info>(() => (MH2CHAT_ChatUser_Info)MessagePool.Instance.Fetch(typeof(MH2CHAT_ChatUser_Info)));
		public static MessageParser<MH2CHAT_ChatUser_Info> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		/// <summary>
		/// Starts as an empty string rather than null because WriteTo and CalculateSize read
		/// Message.Length with no null check; the setter keeps that rule by rejecting null through
		/// ProtoPreconditions.CheckNotNull.
		/// </summary>
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private M_ChatUser_Info info_;
		public M_ChatUser_Info Info { get { return info_; } set { info_ = value; } }

		/// <summary>
		/// Writes fields in ascending field-number order, skipping each one that holds its default
		/// (0, empty string or null), so an all-default message writes nothing. Raw tag bytes are
		/// the varint of (field &lt;&lt; 3) | wire type: 10 is field 1 length-delimited, and 208,5
		/// decodes to 80 + 5*128 = 720, which is field 90 as a varint.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (info_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Info);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			// 216,5 decodes to 88 + 640 = 728, field 91 varint.
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			// 226,5 decodes to 738, field 92 with wire type 2; WriteString emits a length prefix
			// followed by the UTF-8 bytes.
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// Must mirror WriteTo exactly: each present field costs its tag length (1 byte for fields
		/// 1–15, 2 for 16–2047) plus its value size, under the same default checks. The summing
		/// order differs from WriteTo but cannot change the total. Example: RpcId = 300 encodes as
		/// varint AC 02, adding 2 + 2 = 4; a negative Int32 costs 10 value bytes because protobuf
		/// sign-extends it to 64 bits.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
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
			if (info_ != null)
			{
				// ComputeMessageSize counts the nested message's length prefix as well as its
				// body, matching what WriteMessage emits.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			return size;
		}

		/// <summary>
		/// Resets every field before reading because instances come from the pool. Without the
		/// reset, a field the sender left at its default (and therefore omitted) would keep a
		/// previous message's value. The old nested Info is handed back to MessagePool before the
		/// reference is dropped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			// ReadTag returns 0 once the input, or the current length-limited nested message, is
			// used up, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Field 1 arrives length-delimited. After the reset info_ is null, so a new
					// M_ChatUser_Info is created here, and a second field 1 in the same input
					// merges into that same object.
					case 10:
						if (info_ == null)
						{
							info_ = new M_ChatUser_Info();
						}
						input.ReadMessage(info_);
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
					// Unknown tags are skipped so that senders with extra fields still parse. This
					// includes a known field number arriving with an unexpected wire type, because
					// its tag value differs from the case labels.
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Request with only RpcId on field 90; an instance whose RpcId is 0 serializes to zero bytes.
	/// Tagged 10192.
	/// </summary>
	[ETModel.Message(10192)]
	public class C2G_ConfigInfo : Google.Protobuf.IMessage, IRequest, IMessage
	{
		private static readonly MessageParser<C2G_ConfigInfo> _parser = new MessageParser<C2G_ConfigInfo>(() => (C2G_ConfigInfo)MessagePool.Instance.Fetch(typeof(C2G_ConfigInfo)));
		public static MessageParser<C2G_ConfigInfo> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Clears rpcId_ first so that a reused instance reads back 0 when the input omits field
		/// 90.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response adding BindPhoneGiveGold as int64 field 1 (tag 8) to the shared RpcId, Error and
	/// Message fields. Tagged 10193.
	/// </summary>
	[ETModel.Message(10193)]
	public class G2C_ConfigInfo : Google.Protobuf.IMessage, IResponse, IMessage
	{
		private static readonly MessageParser<G2C_ConfigInfo> _parser = new MessageParser<G2C_ConfigInfo>(() => (G2C_ConfigInfo)MessagePool.Instance.Fetch(typeof(G2C_ConfigInfo)));
		public static MessageParser<G2C_ConfigInfo> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long bindPhoneGiveGold_;
		public long BindPhoneGiveGold { get { return bindPhoneGiveGold_; } set { bindPhoneGiveGold_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (BindPhoneGiveGold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(BindPhoneGiveGold);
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
			if (BindPhoneGiveGold != 0L)
			{
				// Int64 values from 0 to 127 take one varint byte, so BindPhoneGiveGold = 100 adds
				// 1 + 1 = 2; any negative value takes 10.
				size += 1 + CodedOutputStream.ComputeInt64Size(BindPhoneGiveGold);
			}
			return size;
		}

		/// <summary>
		/// Follows the same reset-then-read pattern as the other classes; the order of the resets
		/// has no effect on the result.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			bindPhoneGiveGold_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						BindPhoneGiveGold = input.ReadInt64();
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Actor message with State on field 1 and ActorId on field 91 (raw 216,5, tag 728). The map
	/// requests below place ActorId on field 94, so each class's numbering must be matched by its
	/// own reader and writer.
	/// </summary>
	[ETModel.Message(10194)]
	public class C_OrderFinish : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<C_OrderFinish> _parser = new MessageParser<C_OrderFinish>(() => (C_OrderFinish)MessagePool.Instance.Fetch(typeof(C_OrderFinish)));
		public static MessageParser<C_OrderFinish> Parser { get { return _parser; } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int state_;
		public int State { get { return state_; } set { state_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			return size;
		}

		/// <summary>
		/// Both fields are cleared before the loop, so an omitted State or ActorId reads as 0 on a
		/// reused instance.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						State = input.ReadInt32();
						break;
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	#region Slots_DFDC
	/// <summary>
	/// Map request carrying only RpcId and ActorId. Its ActorId is on field 94, tag bytes 240,5
	/// (112 + 640 = 752), not on field 91 as in C_OrderFinish and C2MP_Settle_SlotsDFDC.
	/// </summary>
	[ETModel.Message(10195)]
	public class C2MP_TableSlotsDFDCInfo : Google.Protobuf.IMessage, IActorMapRequest, IActorRequest, IRequest, IMessage
	{
		private static readonly MessageParser<C2MP_TableSlotsDFDCInfo> _parser = new MessageParser<C2MP_TableSlotsDFDCInfo>(() => (C2MP_TableSlotsDFDCInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsDFDCInfo)));
		public static MessageParser<C2MP_TableSlotsDFDCInfo> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(240, 5);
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

		/// <summary>
		/// Case 752 must match the 240,5 bytes written in WriteTo; if one changes without the
		/// other, ActorId falls through to SkipLastField and reads back as 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Map response with seven payload fields on numbers 1 and 3–8 plus the shared reply fields; no
	/// field 2 is read or written here, so an incoming field 2 is skipped. Tagged 10196.
	/// </summary>
	[ETModel.Message(10196)]
	public class MP2C_TableSlotsDFDCInfo : Google.Protobuf.IMessage, IActorMapResponse, IActorResponse, IResponse, IMessage
	{
		private static readonly MessageParser<MP2C_TableSlotsDFDCInfo> _parser = new MessageParser<MP2C_TableSlotsDFDCInfo>(() => (MP2C_TableSlotsDFDCInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsDFDCInfo)));
		public static MessageParser<MP2C_TableSlotsDFDCInfo> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long gold_;
		public long Gold { get { return gold_; } set { gold_ = value; } }

		private long mini_;
		public long Mini { get { return mini_; } set { mini_ = value; } }

		private long minor_;
		public long Minor { get { return minor_; } set { minor_ = value; } }

		private long major_;
		public long Major { get { return major_; } set { major_ = value; } }

		private long grand_;
		public long Grand { get { return grand_; } set { grand_ = value; } }

		private long bet_;
		public long Bet { get { return bet_; } set { bet_ = value; } }

		private int symbol_;
		public int Symbol { get { return symbol_; } set { symbol_ = value; } }

		/// <summary>
		/// Each value is written only when non-zero, so a receiver cannot tell an explicit 0 from a
		/// field that was never set.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (Mini != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Mini);
			}
			if (Minor != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(Minor);
			}
			if (Major != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(Major);
			}
			if (Grand != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(Grand);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(56);
				output.WriteInt64(Bet);
			}
			if (Symbol != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt32(Symbol);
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

		/// <summary>
		/// All seven payload fields are below 16 and cost one tag byte each. Example: Gold = 1000
		/// encodes as varint E8 07, adding 1 + 2 = 3; with Symbol = 2 (1 + 1) and everything else
		/// at its default, the total is 5.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Mini != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Mini);
			}
			if (Minor != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Minor);
			}
			if (Major != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Major);
			}
			if (Grand != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Grand);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Symbol != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Symbol);
			}
			return size;
		}

		/// <summary>
		/// Ten fields are reset here, matching the ten cases below. A field added to this class
		/// needs a reset, a WriteTo branch, a CalculateSize branch and a case, or pooled reuse and
		/// round trips go out of step.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			gold_ = 0L;
			mini_ = 0L;
			minor_ = 0L;
			major_ = 0L;
			grand_ = 0L;
			bet_ = 0L;
			symbol_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						Gold = input.ReadInt64();
						break;
					case 24:
						Mini = input.ReadInt64();
						break;
					case 32:
						Minor = input.ReadInt64();
						break;
					case 40:
						Major = input.ReadInt64();
						break;
					case 48:
						Grand = input.ReadInt64();
						break;
					case 56:
						Bet = input.ReadInt64();
						break;
					case 64:
						Symbol = input.ReadInt32();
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Implements IActorMapMessage rather than a request interface. It carries Bet, Symbol and Type
	/// on fields 1–3, RpcId on 90 and ActorId on 91. Tagged 10197.
	/// </summary>
	[ETModel.Message(10197)]
	public class C2MP_Settle_SlotsDFDC : Google.Protobuf.IMessage, IActorMapMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<C2MP_Settle_SlotsDFDC> _parser = new MessageParser<C2MP_Settle_SlotsDFDC>(() => (C2MP_Settle_SlotsDFDC)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsDFDC)));
		public static MessageParser<C2MP_Settle_SlotsDFDC> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private long bet_;
		public long Bet { get { return bet_; } set { bet_ = value; } }

		private int symbol_;
		public int Symbol { get { return symbol_; } set { symbol_ = value; } }

		private int type_;
		public int Type { get { return type_; } set { type_ = value; } }

		/// <summary>
		/// Tags 8, 16 and 24 are fields 1, 2 and 3 as varints; Bet is written as Int64 and the
		/// other two as Int32.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (Symbol != 0)
			{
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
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
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}

		/// <summary>
		/// All five fields are zeroed so that a reused instance does not keep an earlier Bet,
		/// Symbol or Type when the input omits them.
		/// </summary>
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
					case 8:
						Bet = input.ReadInt64();
						break;
					case 16:
						Symbol = input.ReadInt32();
						break;
					case 24:
						Type = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Actor message returning State, a nested M_SlotsInfo, IsFreeGame, TotalGold and AwardNoticeId
	/// on fields 1–5, plus RpcId and ActorId on fields 90 and 91. Tagged 10198.
	/// </summary>
	[ETModel.Message(10198)]
	public class MP2C_Settle_SlotsDFDC : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		private static readonly MessageParser<MP2C_Settle_SlotsDFDC> _parser = new MessageParser<MP2C_Settle_SlotsDFDC>(() => (MP2C_Settle_SlotsDFDC)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsDFDC)));
		public static MessageParser<MP2C_Settle_SlotsDFDC> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		private int state_;
		public int State { get { return state_; } set { state_ = value; } }

		private M_SlotsInfo info_;
		public M_SlotsInfo Info { get { return info_; } set { info_ = value; } }

		private bool isFreeGame_;
		public bool IsFreeGame { get { return isFreeGame_; } set { isFreeGame_ = value; } }

		private long totalGold_;
		public long TotalGold { get { return totalGold_; } set { totalGold_ = value; } }

		private long awardNoticeId_;
		public long AwardNoticeId { get { return awardNoticeId_; } set { awardNoticeId_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// Tag 18 is field 2 with wire type 2; the nested message is written with its own
			// length prefix and only when Info is set.
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			// A bool is written only when true; false is its default and produces no bytes.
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
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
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
				// One tag byte plus one value byte, since a bool varint is always 0 or 1.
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			// The previous M_SlotsInfo goes back to MessagePool before the reference is cleared,
			// so callers should not keep using an Info taken from this object once MergeFrom runs
			// again.
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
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
					case 8:
						State = input.ReadInt32();
						break;
					// ReadMessage reads the length prefix and limits the nested parse to that many
					// bytes, so the nested loop's ReadTag returns 0 at its end rather than
					// consuming the outer fields.
					case 18:
						if (info_ == null)
						{
							info_ = new M_SlotsInfo();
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
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Map request with the same layout as C2MP_TableSlotsDFDCInfo: RpcId on field 90 and ActorId
	/// on field 94 (tag 752). Tagged 10199.
	/// </summary>
	[ETModel.Message(10199)]
	public class C2MP_FreeGame_SlotsDFDC : Google.Protobuf.IMessage, IActorMapRequest, IActorRequest, IRequest, IMessage
	{
		private static readonly MessageParser<C2MP_FreeGame_SlotsDFDC> _parser = new MessageParser<C2MP_FreeGame_SlotsDFDC>(() => (C2MP_FreeGame_SlotsDFDC)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsDFDC)));
		public static MessageParser<C2MP_FreeGame_SlotsDFDC> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(240, 5);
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

		/// <summary>
		/// Unknown tags are skipped, so a Bet or any other payload field sent to this type is
		/// discarded rather than rejected.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	#endregion
}
