/*
 * Defines protobuf messages for two request/response exchanges. Each class has a [Message] opcode,
 * hand-written WriteTo, CalculateSize and MergeFrom methods, and a static Parser whose factory
 * takes instances from MessagePool instead of constructing them. Requests carry RpcId and ActorId.
 * Responses carry RpcId, Error and Message at field numbers 90-92, apart from their own fields,
 * which start at 1. Each MergeFrom first resets every field, so a pooled instance reused for a new
 * decode keeps nothing from its previous use; HotfixOpcodeHelper lists a few opcodes excluded from
 * debug logging.
 */
using System.Collections.Generic;
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;

namespace ETHotfix
{
	/// <summary>
	/// OpcodeTypeComponent.Load reads this opcode to map 10540 to this type; the request itself has
	/// no fields of its own, only RpcId (field 90) and ActorId (field 94).
	/// </summary>
	[Message(10540)]
	public class C2MH_Login_Query : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// Parsing starts from an instance fetched from MessagePool, which may be recycled; the
		/// reset at the top of MergeFrom is what clears its old values.
		/// </summary>
		private static readonly MessageParser<C2MH_Login_Query> _parser = new MessageParser<C2MH_Login_Query>(() => (C2MH_Login_Query)MessagePool.Instance.Fetch(typeof(C2MH_Login_Query)));
		public static MessageParser<C2MH_Login_Query> Parser { get { return _parser; } }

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
			// Zero is the proto3 default and is omitted. Bytes 208,5 are the varint form of tag
			// 720 = field 90 << 3 | wire type 0: 208 is 0x80 | 80, carrying the low seven bits 80,
			// and 5 × 128 = 640 adds the rest.
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				// 240,5 encodes tag 752, which is field 94 as a varint: 240 has low bits 112, and
				// 112 + 5 × 128 = 752.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// Two tag bytes plus the varint length of the value, e.g. RpcId 1 gives 2 + 1 = 3;
				// this must match WriteTo byte for byte.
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
			// Unlike normal protobuf merge semantics, the fields are cleared first because the
			// instance may come from MessagePool still holding an earlier message's values.
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop; any tag not listed is
			// consumed by SkipLastField, so fields this class does not know are ignored.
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
	/// Carries six bool flags at fields 1-6, a repeated int at field 7, and RpcId, Error and
	/// Message at fields 90-92.
	/// </summary>
	[Message(10541)]
	public class MH2C_Login_Query : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Login_Query> _parser = new MessageParser<MH2C_Login_Query>(() => (MH2C_Login_Query)MessagePool.Instance.Fetch(typeof(MH2C_Login_Query)));
		public static MessageParser<MH2C_Login_Query> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 58 is field 7 with wire type 2, so the list is written packed: one tag, one length,
		/// then all the varints; an empty list writes nothing.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_dailyRewardTipInfo_codec = FieldCodec.ForInt32(58);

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
		/// Starts as an empty string, and the setter's CheckNotNull throws ArgumentNullException on
		/// null, so WriteTo and CalculateSize can read Message.Length directly.
		/// </summary>
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private bool friendList_;
		public bool FriendList
		{
			get { return friendList_; }
			set { friendList_ = value; }
		}

		private bool friendBlacklist_;
		public bool FriendBlacklist
		{
			get { return friendBlacklist_; }
			set { friendBlacklist_ = value; }
		}

		private bool friendApplyList_;
		public bool FriendApplyList
		{
			get { return friendApplyList_; }
			set { friendApplyList_ = value; }
		}

		private bool mailList_;
		public bool MailList
		{
			get { return mailList_; }
			set { mailList_ = value; }
		}

		private bool queryOrder_;
		public bool QueryOrder
		{
			get { return queryOrder_; }
			set { queryOrder_ = value; }
		}

		private bool largessRecord_;
		public bool LargessRecord
		{
			get { return largessRecord_; }
			set { largessRecord_ = value; }
		}

		private RepeatedField<int> dailyRewardTipInfo_ = new RepeatedField<int>();
		public RepeatedField<int> DailyRewardTipInfo
		{
			get { return dailyRewardTipInfo_; }
			set { dailyRewardTipInfo_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Fields are written in ascending field number, first 1-7 and then 90-92. Tag 8 is
			// field 1 as a varint, and a bool is written only when true, since false is the
			// default.
			if (FriendList)
			{
				output.WriteRawTag(8);
				output.WriteBool(FriendList);
			}
			if (FriendBlacklist)
			{
				output.WriteRawTag(16);
				output.WriteBool(FriendBlacklist);
			}
			if (FriendApplyList)
			{
				output.WriteRawTag(24);
				output.WriteBool(FriendApplyList);
			}
			if (MailList)
			{
				output.WriteRawTag(32);
				output.WriteBool(MailList);
			}
			if (QueryOrder)
			{
				output.WriteRawTag(40);
				output.WriteBool(QueryOrder);
			}
			if (LargessRecord)
			{
				output.WriteRawTag(48);
				output.WriteBool(LargessRecord);
			}
			// Packed write of field 7, as described at the codec.
			dailyRewardTipInfo_.WriteTo(output, _repeated_dailyRewardTipInfo_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				// 216,5 is tag 728, field 91 as a varint.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				// 226,5 is tag 738, field 92 with wire type 2, the length-delimited string.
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
				// ComputeStringSize counts the UTF-8 length prefix as well as the bytes, e.g. "ok"
				// gives 1 + 2 = 3, plus 2 tag bytes = 5.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (FriendList)
			{
				// A true bool costs one tag byte plus one value byte; each flag below adds the
				// same two bytes.
				size += 2;
			}
			if (FriendBlacklist)
			{
				size += 2;
			}
			if (FriendApplyList)
			{
				size += 2;
			}
			if (MailList)
			{
				size += 2;
			}
			if (QueryOrder)
			{
				size += 2;
			}
			if (LargessRecord)
			{
				size += 2;
			}
			// Covers the tag, the length prefix and the packed values, and is 0 for an empty list;
			// e.g. [1, 300] gives 1 + 2 data bytes + 1 length + 1 tag = 5.
			size += dailyRewardTipInfo_.CalculateSize(_repeated_dailyRewardTipInfo_codec);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Every field is reset, and the repeated list is cleared, because AddEntriesFrom below
			// appends rather than replaces.
			friendList_ = false;
			friendBlacklist_ = false;
			friendApplyList_ = false;
			mailList_ = false;
			queryOrder_ = false;
			largessRecord_ = false;
			dailyRewardTipInfo_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						FriendList = input.ReadBool();
						break;
					case 16:
						FriendBlacklist = input.ReadBool();
						break;
					case 24:
						FriendApplyList = input.ReadBool();
						break;
					case 32:
						MailList = input.ReadBool();
						break;
					case 40:
						QueryOrder = input.ReadBool();
						break;
					case 48:
						LargessRecord = input.ReadBool();
						break;
					// 56 is field 7 as unpacked varints and 58 is the packed block; AddEntriesFrom
					// accepts both forms, so either encoding from a sender decodes the same list.
					case 56:
					case 58:
						dailyRewardTipInfo_.AddEntriesFrom(input, _repeated_dailyRewardTipInfo_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					// Routed through the setter, so a decoded string passes the same null check.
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
	/// Same wire layout as C2MH_Login_Query: RpcId at field 90 (tag 720) and ActorId at field 94
	/// (tag 752), under opcode 10542.
	/// </summary>
	[Message(10542)]
	public class C2MH_EnterLobby_Query : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_EnterLobby_Query> _parser = new MessageParser<C2MH_EnterLobby_Query>(() => (C2MH_EnterLobby_Query)MessagePool.Instance.Fetch(typeof(C2MH_EnterLobby_Query)));
		public static MessageParser<C2MH_EnterLobby_Query> Parser { get { return _parser; } }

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

		public void MergeFrom(CodedInputStream input)
		{
			// Cleared for the same pooled-reuse reason as in the other messages.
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
	/// Scalar fields 1, 2, 4, 6, 8 and 9; repeated fields 3 (records), 5 (ints) and 7 (role infos);
	/// plus RpcId, Error and Message at 90-92.
	/// </summary>
	[Message(10543)]
	public class MH2C_EnterLobby_Query : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_EnterLobby_Query> _parser = new MessageParser<MH2C_EnterLobby_Query>(() => (MH2C_EnterLobby_Query)MessagePool.Instance.Fetch(typeof(MH2C_EnterLobby_Query)));
		public static MessageParser<MH2C_EnterLobby_Query> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 26 is field 3 with wire type 2; each record is written as its own tag, length and
		/// bytes entry, because message fields are never packed.
		/// </summary>
		private static readonly FieldCodec<M_GiftBag_Discount_Record> _repeated_giftBagDiscountRecordInfo_codec = FieldCodec.ForMessage(26, M_GiftBag_Discount_Record.Parser);
		/// <summary>
		/// Tag 42 is field 5 packed: one tag and length for the whole int list.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_collectKeyIndex_codec = FieldCodec.ForInt32(42);
		/// <summary>
		/// Tag 58 is field 7, with one length-delimited entry per M_Role_Show_Info.
		/// </summary>
		private static readonly FieldCodec<M_Role_Show_Info> _repeated_largessRecommenders_codec = FieldCodec.ForMessage(58, M_Role_Show_Info.Parser);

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

		private long onlineAwardTime_;
		public long OnlineAwardTime
		{
			get { return onlineAwardTime_; }
			set { onlineAwardTime_ = value; }
		}

		private int onlineRemainTimes_;
		public int OnlineRemainTimes
		{
			get { return onlineRemainTimes_; }
			set { onlineRemainTimes_ = value; }
		}

		private RepeatedField<M_GiftBag_Discount_Record> giftBagDiscountRecordInfo_ = new RepeatedField<M_GiftBag_Discount_Record>();
		public RepeatedField<M_GiftBag_Discount_Record> GiftBagDiscountRecordInfo
		{
			get { return giftBagDiscountRecordInfo_; }
			set { giftBagDiscountRecordInfo_ = value; }
		}

		private int collectKeyNum_;
		public int CollectKeyNum
		{
			get { return collectKeyNum_; }
			set { collectKeyNum_ = value; }
		}

		private RepeatedField<int> collectKeyIndex_ = new RepeatedField<int>();
		public RepeatedField<int> CollectKeyIndex
		{
			get { return collectKeyIndex_; }
			set { collectKeyIndex_ = value; }
		}

		private long collectKeyEndTime_;
		public long CollectKeyEndTime
		{
			get { return collectKeyEndTime_; }
			set { collectKeyEndTime_ = value; }
		}

		private RepeatedField<M_Role_Show_Info> largessRecommenders_ = new RepeatedField<M_Role_Show_Info>();
		public RepeatedField<M_Role_Show_Info> LargessRecommenders
		{
			get { return largessRecommenders_; }
			set { largessRecommenders_ = value; }
		}

		private int largessPoundage_;
		public int LargessPoundage
		{
			get { return largessPoundage_; }
			set { largessPoundage_ = value; }
		}

		private long largessRemainedGold_;
		public long LargessRemainedGold
		{
			get { return largessRemainedGold_; }
			set { largessRemainedGold_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Repeated fields are interleaved at their own numbers (3, 5, 7) so that the whole
			// output stays in field order.
			if (OnlineAwardTime != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(OnlineAwardTime);
			}
			if (OnlineRemainTimes != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(OnlineRemainTimes);
			}
			giftBagDiscountRecordInfo_.WriteTo(output, _repeated_giftBagDiscountRecordInfo_codec);
			if (CollectKeyNum != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(CollectKeyNum);
			}
			collectKeyIndex_.WriteTo(output, _repeated_collectKeyIndex_codec);
			if (CollectKeyEndTime != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(CollectKeyEndTime);
			}
			largessRecommenders_.WriteTo(output, _repeated_largessRecommenders_codec);
			if (LargessPoundage != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt32(LargessPoundage);
			}
			if (LargessRemainedGold != 0L)
			{
				output.WriteRawTag(72);
				output.WriteInt64(LargessRemainedGold);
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
			if (OnlineAwardTime != 0L)
			{
				// Fields 1-15 fit in a one-byte tag, hence 1 + here against 2 + for fields 90-92;
				// e.g. OnlineRemainTimes 300 gives 1 + 2 = 3.
				size += 1 + CodedOutputStream.ComputeInt64Size(OnlineAwardTime);
			}
			if (OnlineRemainTimes != 0)
			{
				// A negative int32 is sign-extended to a 10-byte varint, so -1 costs 1 + 10 = 11
				// bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(OnlineRemainTimes);
			}
			// For each record, adds one tag byte, its length prefix and the record's own
			// CalculateSize.
			size += giftBagDiscountRecordInfo_.CalculateSize(_repeated_giftBagDiscountRecordInfo_codec);
			if (CollectKeyNum != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(CollectKeyNum);
			}
			size += collectKeyIndex_.CalculateSize(_repeated_collectKeyIndex_codec);
			if (CollectKeyEndTime != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(CollectKeyEndTime);
			}
			size += largessRecommenders_.CalculateSize(_repeated_largessRecommenders_codec);
			if (LargessPoundage != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(LargessPoundage);
			}
			if (LargessRemainedGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(LargessRemainedGold);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			onlineAwardTime_ = 0L;
			onlineRemainTimes_ = 0;
			// Nested records go back to MessagePool before the list is cleared, so a later Fetch
			// for their type can return them, still holding old values until their own MergeFrom
			// resets them.
			for (int i = 0; i < giftBagDiscountRecordInfo_.Count; i++)
			{
				MessagePool.Instance.Recycle(giftBagDiscountRecordInfo_[i]);
			}
			giftBagDiscountRecordInfo_.Clear();
			collectKeyNum_ = 0;
			collectKeyIndex_.Clear();
			collectKeyEndTime_ = 0L;
			for (int i = 0; i < largessRecommenders_.Count; i++)
			{
				MessagePool.Instance.Recycle(largessRecommenders_[i]);
			}
			largessRecommenders_.Clear();
			largessPoundage_ = 0;
			largessRemainedGold_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						OnlineAwardTime = input.ReadInt64();
						break;
					case 16:
						OnlineRemainTimes = input.ReadInt32();
						break;
					// Each occurrence of tag 26 appends one record parsed by
					// M_GiftBag_Discount_Record.Parser.
					case 26:
						giftBagDiscountRecordInfo_.AddEntriesFrom(input, _repeated_giftBagDiscountRecordInfo_codec);
						break;
					case 32:
						CollectKeyNum = input.ReadInt32();
						break;
					// 40 is field 5 unpacked and 42 is packed; both append to the list cleared
					// above.
					case 40:
					case 42:
						collectKeyIndex_.AddEntriesFrom(input, _repeated_collectKeyIndex_codec);
						break;
					case 48:
						CollectKeyEndTime = input.ReadInt64();
						break;
					// Each tag 58 appends one M_Role_Show_Info.
					case 58:
						largessRecommenders_.AddEntriesFrom(input, _repeated_largessRecommenders_codec);
						break;
					case 64:
						LargessPoundage = input.ReadInt32();
						break;
					case 72:
						LargessRemainedGold = input.ReadInt64();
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
	/// Answers whether a message's opcode should be debug-logged by testing membership in a fixed
	/// set.
	/// </summary>
	public static class HotfixOpcodeHelper
	{
		private static readonly HashSet<ushort> ignoreDebugLogMessageSet = new HashSet<ushort>
		{
			10036,
			10037,
			10041,
		};

		public static bool IsNeedDebugLogMessage(ushort opcode)
		{
			// Membership is the only test: e.g. 10036 returns false, while 10540, or any opcode
			// not in the set, returns true.
			if (ignoreDebugLogMessageSet.Contains(opcode))
			{
				return false;
			}
			return true;
		}
	}
}
