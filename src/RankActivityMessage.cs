/*
 * Defines protobuf messages for rank activities: a request and reply listing activity types, a
 * request for one activity that returns a leaderboard, and a request carrying only routing fields.
 * Each class hand-codes three steps. CalculateSize sums the bytes of non-default fields, WriteTo
 * emits a tag and then a value for each of them, and MergeFrom resets every field before reading
 * tags until ReadTag returns 0. Parser factories take instances from MessagePool.Instance, and
 * MergeFrom hands discarded nested messages to MessagePool.Instance.Recycle. Leaderboard rows nest
 * M_RankItem, then M_Rank_Info, then M_Slots_Info, then M_Slots_Item's integer list.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
namespace ETHotfix
{
	/// <summary>
	/// One leaderboard row, carried as protobuf fields 1 to 6: nested player info, Score, GameId,
	/// TimeStamp, Odds and a nested M_Rank_Info.
	/// </summary>
	[ETModel.Message(10327)]
	public class M_RankItem : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// The factory draws from MessagePool instead of allocating, so the instance it hands out
		/// may have held an earlier message; the resets at the top of MergeFrom are what clear it.
		/// </summary>
		public static MessageParser<M_RankItem> Parser { get; } = new MessageParser<M_RankItem>(() => { return (M_RankItem)MessagePool.Instance.Fetch(typeof(M_RankItem)); });

		public M_Role_Show_Info Player
		{
			get { return player_; }
			set
			{
				player_ = value;
			}
		}

		public long Score
		{
			get { return score_; }
			set
			{
				score_ = value;
			}
		}

		public int GameId
		{
			get { return gameId_; }
			set
			{
				gameId_ = value;
			}
		}

		public long TimeStamp
		{
			get { return timeStamp_; }
			set
			{
				timeStamp_ = value;
			}
		}

		public int Odds
		{
			get { return odds_; }
			set
			{
				odds_ = value;
			}
		}

		public M_Rank_Info Info
		{
			get { return info_; }
			set
			{
				info_ = value;
			}
		}

		/// <summary>
		/// Each raw tag is the field number shifted left three bits, ORed with the wire type. So 10
		/// is field 1 length-delimited (1&lt;&lt;3|2), 16 is field 2 varint, and 50 is field 6
		/// length-delimited. Zero scalars and null messages are skipped, which matches the defaults
		/// MergeFrom restores when a tag is absent.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (player_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Player);
			}

			if (Score != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Score);
			}

			if (GameId != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(GameId);
			}

			if (TimeStamp != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TimeStamp);
			}

			if (Odds != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Odds);
			}

			if (info_ != null)
			{
				output.WriteRawTag(50);
				output.WriteMessage(Info);
			}
		}

		/// <summary>
		/// Must count exactly what WriteTo emits. Each present field adds one byte for its
		/// single-byte tag plus its encoded value, and ComputeMessageSize includes the nested
		/// message's length prefix. Any change to a write condition in WriteTo has to be mirrored
		/// here.
		/// </summary>
		public int CalculateSize()
		{
			int num = 0;
			if (player_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Player);
			}

			if (Score != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(Score);
			}

			if (GameId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(GameId);
			}

			if (TimeStamp != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp);
			}

			if (Odds != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Odds);
			}

			if (info_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}

			return num;
		}

		/// <summary>
		/// This replaces rather than merges. All six fields are cleared first, and the old player
		/// and info objects go to the pool's Recycle, so a pooled instance starts empty.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			if (player_ != null)
			{
				MessagePool.Instance.Recycle(player_);
			}
			player_ = null;
			score_ = 0L;
			gameId_ = 0;
			timeStamp_ = 0L;
			odds_ = 0;
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			uint num;
			// ReadTag returns 0 at the end of the stream or at the end of the enclosing
			// length-limited message, which ends the loop.
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					case 10u:
						{
							// Created with new rather than fetched from the pool. Because the
							// reset above nulled the field, this runs for the first tag 10 of
							// every parse.
							if (player_ == null)
							{
								player_ = new M_Role_Show_Info();
							}

							input.ReadMessage(player_);
							break;
						}
					case 16u:
						{
							Score = input.ReadInt64();
							break;
						}
					case 24u:
						{
							GameId = input.ReadInt32();
							break;
						}
					case 32u:
						{
							TimeStamp = input.ReadInt64();
							break;
						}
					case 40u:
						{
							Odds = input.ReadInt32();
							break;
						}
					case 50u:
						{
							if (info_ == null)
							{
								info_ = new M_Rank_Info();
							}

							input.ReadMessage(info_);
							break;
						}
					default:
						{
							// Unknown tags are skipped using the wire type of the tag just read,
							// so fields this class does not know are ignored instead of failing
							// the parse.
							input.SkipLastField();
							break;
						}
				}
			}
		}

		private M_Role_Show_Info player_;
		private long score_;
		private int gameId_;
		private long timeStamp_;
		private int odds_;
		private M_Rank_Info info_;
	}

	/// <summary>
	/// A Bet value as field 1 (varint), plus a repeated list of M_Slots_Info as field 2.
	/// </summary>
	[ETModel.Message(10328)]
	public class M_Rank_Info : Google.Protobuf.IMessage, IMessage
	{
		public static MessageParser<M_Rank_Info> Parser { get; } = new MessageParser<M_Rank_Info>(() => { return (M_Rank_Info)MessagePool.Instance.Fetch(typeof(M_Rank_Info)); });

		public long Bet
		{
			get { return bet_; }
			set
			{
				bet_ = value;
			}
		}

		public RepeatedField<M_Slots_Info> Info
		{
			get { return info_; }
			set
			{
				info_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}

			// Writes nothing when the list is empty. Otherwise each element gets its own tag 18
			// (field 2, length-delimited) and a length prefix from _repeated_info_codec.
			info_.WriteTo(output, _repeated_info_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			if (Bet != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}

			// The repeated size is one tag byte plus a length prefix plus the body for each
			// element, and 0 when the list is empty, so it is added without a condition.
			num += info_.CalculateSize(_repeated_info_codec);
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			bet_ = 0L;
			// Elements are passed to the pool one by one before Clear, because Clear only drops
			// the list's references to them.
			for (int i = 0; i < info_.Count; i++)
			{
				MessagePool.Instance.Recycle(info_[i]);
			}
			info_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					// The default case comes first, but C# matches switch cases by value, so tags
					// 8 and 18 still reach their own cases.
					default:
						{
							input.SkipLastField();
							break;
						}
					case 8u:
						{
							Bet = input.ReadInt64();
							break;
						}
					case 18u:
						{
							// Reads one length-delimited element per tag 18 occurrence through
							// M_Slots_Info.Parser, so the list grows in wire order.
							info_.AddEntriesFrom(input, _repeated_info_codec);
							break;
						}
				}
			}
		}

		private long bet_;
		private RepeatedField<M_Slots_Info> info_ = new RepeatedField<M_Slots_Info>();
		/// <summary>
		/// The codec ties tag 18 to the pooled parser. It must match case 18u above, or entries
		/// would fall through to SkipLastField.
		/// </summary>
		private static readonly FieldCodec<M_Slots_Info> _repeated_info_codec = FieldCodec.ForMessage(18u, M_Slots_Info.Parser);
	}

	/// <summary>
	/// A repeated list of M_Slots_Item under field 1 (tag 10), with no scalar fields.
	/// </summary>
	[ETModel.Message(10329)]
	public class M_Slots_Info : Google.Protobuf.IMessage, IMessage
	{
		public static MessageParser<M_Slots_Info> Parser { get; } = new MessageParser<M_Slots_Info>(() => { return (M_Slots_Info)MessagePool.Instance.Fetch(typeof(M_Slots_Info)); });

		public RepeatedField<M_Slots_Item> Result
		{
			get { return result_; }
			set
			{
				result_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			result_.WriteTo(output, _repeated_result_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			num += result_.CalculateSize(_repeated_result_codec);
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			for (int i = 0; i < result_.Count; i++)
			{
				MessagePool.Instance.Recycle(result_[i]);
			}
			result_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Only tag 10 is recognised; every other tag is skipped.
				if (num == 10)
				{
					result_.AddEntriesFrom(input, _repeated_result_codec);
				}
				else
				{
					input.SkipLastField();
				}
			}
		}

		private RepeatedField<M_Slots_Item> result_ = new RepeatedField<M_Slots_Item>();
		private static readonly FieldCodec<M_Slots_Item> _repeated_result_codec = FieldCodec.ForMessage(10u, M_Slots_Item.Parser);
	}

	[ETModel.Message(10330)]
	public class M_Slots_Item : Google.Protobuf.IMessage, IMessage
	{
		public static MessageParser<M_Slots_Item> Parser { get; } = new MessageParser<M_Slots_Item>(() => { return (M_Slots_Item)MessagePool.Instance.Fetch(typeof(M_Slots_Item)); });

		public RepeatedField<int> Result
		{
			get { return result_; }
			set
			{
				result_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			result_.WriteTo(output, _repeated_result_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			num += result_.CalculateSize(_repeated_result_codec);
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Plain ints need no recycling, so unlike the message lists only Clear runs here.
			result_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					// Tag 8 is field 1 sent as separate varints, and tag 10 is the same field
					// packed into one length-delimited block. AddEntriesFrom reads either form.
					// For example, values 3 and 5 arrive either as 8,3,8,5 or as 10,2,3,5.
					case 8u:
					case 10u:
						{
							result_.AddEntriesFrom(input, _repeated_result_codec);
							break;
						}
				}
			}
		}

		private RepeatedField<int> result_ = new RepeatedField<int>();
		/// <summary>
		/// ForInt32(10u) makes WriteTo emit the packed form: one tag 10, the byte length, then the
		/// varints. An empty list writes nothing.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_result_codec = FieldCodec.ForInt32(10u);
	}

	/// <summary>
	/// Request holding only RpcId and ActorId, both at high field numbers.
	/// </summary>
	[ETModel.Message(10331)]
	public class C2MH_Rank_Activity_List : Google.Protobuf.IMessage, IActorRequest
	{

		public static MessageParser<C2MH_Rank_Activity_List> Parser { get; } = new MessageParser<C2MH_Rank_Activity_List>(() => { return (C2MH_Rank_Activity_List)MessagePool.Instance.Fetch(typeof(C2MH_Rank_Activity_List)); });

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		/// <summary>
		/// Field 90 needs a two-byte varint tag. 90&lt;&lt;3 is 720; its low seven bits are 720
		/// &amp; 127 = 80, and adding the continuation bit 128 gives 208; then 720 &gt;&gt; 7 gives
		/// 5. Likewise, ActorId is field 94 with tag 752, written as bytes 240 and 5.
		/// </summary>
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
			int num = 0;
			if (RpcId != 0)
			{
				// The 2 counts the two tag bytes 208,5; single-byte tags elsewhere in this
				// document add 1.
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (ActorId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					// 720 and 752 are the same tags as WriteTo uses, read back as one unsigned
					// value rather than as their two encoded bytes.
					case 720u:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 752u:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}

		private int rpcId_;
		private long actorId_;
	}

	/// <summary>
	/// Reply to the list request: RpcId (field 90), Error (field 91), Message (field 92), and a
	/// repeated RankActivityType list under field 1.
	/// </summary>
	[ETModel.Message(10332)]
	public class MH2C_Rank_Activity_List : Google.Protobuf.IMessage, IActorResponse
    {
        public static MessageParser<MH2C_Rank_Activity_List> Parser { get; } = new MessageParser<MH2C_Rank_Activity_List>(() => { return (MH2C_Rank_Activity_List)MessagePool.Instance.Fetch(typeof(MH2C_Rank_Activity_List)); });

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		/// <summary>
		/// CheckNotNull throws ArgumentNullException for null, and MergeFrom assigns "" directly.
		/// As a result, message_ is never null, and the Length checks in WriteTo and CalculateSize
		/// can read it without a guard.
		/// </summary>
		public string Message
		{
			get { return message_; }
			set
			{
				message_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

        public RepeatedField<RankActivityType> RankActivityTypes
		{
			get { return rankActivityTypes_; }
			set
			{
				rankActivityTypes_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			// The list goes out first as field 1. MergeFrom dispatches each tag on its own, so
			// field order on the wire does not affect parsing.
			rankActivityTypes_.WriteTo(output, _repeated_rankActivityTypes_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (Error != 0)
			{
				// 216,5 encodes tag 728, which is field 91 as a varint.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}

			// An empty Message is not written, so an empty message and an unset one read back the
			// same.
			if (Message.Length != 0)
			{
				// 226,5 encodes tag 738, which is field 92 length-delimited (92<<3|2).
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}

		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (Error != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}

			if (Message.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(Message);
			}

			num += rankActivityTypes_.CalculateSize(_repeated_rankActivityTypes_codec);
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Old entries go to the pool before the list is cleared. Scalars and the string then
			// return to their defaults, so absent tags read as 0 or "".
			for (int i = 0; i < rankActivityTypes_.Count; i++)
			{
				MessagePool.Instance.Recycle(rankActivityTypes_[i]);
			}
			rankActivityTypes_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					case 10u:
						{
							rankActivityTypes_.AddEntriesFrom(input, _repeated_rankActivityTypes_codec);
							break;
						}
					case 720u:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728u:
						{
							Error = input.ReadInt32();
							break;
						}
					case 738u:
						{
							Message = input.ReadString();
							break;
						}
				}
			}
		}

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private RepeatedField<RankActivityType> rankActivityTypes_ = new RepeatedField<RankActivityType>();
		private static readonly FieldCodec<RankActivityType> _repeated_rankActivityTypes_codec = FieldCodec.ForMessage(10u, RankActivityType.Parser);
	}

	/// <summary>
	/// One activity entry: a Time string as field 1 and an integer Type as field 2.
	/// </summary>
	[ETModel.Message(10333)]
	public class RankActivityType : Google.Protobuf.IMessage, IMessage
	{
		public static MessageParser<RankActivityType> Parser { get; } = new MessageParser<RankActivityType>(() => { return (RankActivityType)MessagePool.Instance.Fetch(typeof(RankActivityType)); });

		public string Time
		{
			get { return time_; }
			set
			{
				time_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public int Type
		{
			get { return type_; }
			set
			{
				type_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Time.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Time);
			}

			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (Time.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(Time);
			}

			if (Type != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}

			return num;
		}

		/// <summary>
		/// Both fields are reset first. If Time or Type appears twice, the last value read wins,
		/// since each read is a plain assignment.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			time_ = "";
			type_ = 0;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					case 10u:
						{
							Time = input.ReadString();
							break;
						}
					case 16u:
						{
							Type = input.ReadInt32();
							break;
						}
				}
			}
		}

		private string time_ = "";
		private int type_;
	}

	/// <summary>
	/// Request naming one activity through a nested RankActivityType under field 1, alongside RpcId
	/// and ActorId.
	/// </summary>
	[ETModel.Message(10334)]
	public class C2MH_Rank_Activity : Google.Protobuf.IMessage, IActorRequest
	{

		public static MessageParser<C2MH_Rank_Activity> Parser { get; } = new MessageParser<C2MH_Rank_Activity>(() => { return (C2MH_Rank_Activity)MessagePool.Instance.Fetch(typeof(C2MH_Rank_Activity)); });

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		public RankActivityType Type
		{
			get { return type_; }
			set
			{
				type_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Type is written only when set. A null Type costs no bytes, which CalculateSize
			// mirrors with its 1 + ComputeMessageSize term.
			if (type_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Type);
			}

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
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (ActorId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			if (type_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Type);
			}

			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The previous Type goes to the pool and the field is nulled. A message parsed without
			// tag 10 therefore keeps Type null, and callers must check it before use.
			if (type_ != null)
			{
				MessagePool.Instance.Recycle(type_);
			}
			type_ = null;
			rpcId_ = 0;
			actorId_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					case 10u:
						{
							if (type_ == null)
							{
								// A fresh RankActivityType is allocated with new on each parse
								// that carries tag 10, and ReadMessage reads its length-prefixed
								// body into it.
								type_ = new RankActivityType();
							}

							input.ReadMessage(type_);
							break;
						}
					case 720u:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 752u:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}

		private int rpcId_;
		private long actorId_;
		private RankActivityType type_;
	}

	/// <summary>
	/// Leaderboard reply with several groups of fields. M_RankItem rows are field 2; SelfRank,
	/// SelfScore, SelfTimeStamp and SelfOdds are fields 3 to 6; GameId is field 7; LastResetTime is
	/// field 8; and RpcId, Error and Message are fields 90 to 92. Field 1 has no case, so a tag 10
	/// is skipped.
	/// </summary>
	[ETModel.Message(10335)]
	public class MH2C_Rank_Info : Google.Protobuf.IMessage, IActorResponse
    {

        public static MessageParser<MH2C_Rank_Info> Parser { get; } = new MessageParser<MH2C_Rank_Info>(() => { return (MH2C_Rank_Info)MessagePool.Instance.Fetch(typeof(MH2C_Rank_Info)); });

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get { return message_; }
			set
			{
				message_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

        public RepeatedField<M_RankItem> Items
		{
			get { return items_; }
			set
			{
				items_ = value;
			}
		}

		public int SelfRank
		{
			get { return selfRank_; }
			set
			{
				selfRank_ = value;
			}
		}

		public long SelfScore
		{
			get { return selfScore_; }
			set
			{
				selfScore_ = value;
			}
		}

		public long SelfTimeStamp
		{
			get { return selfTimeStamp_; }
			set
			{
				selfTimeStamp_ = value;
			}
		}

		public long SelfOdds
		{
			get { return selfOdds_; }
			set
			{
				selfOdds_ = value;
			}
		}

		public int GameId
		{
			get { return gameId_; }
			set
			{
				gameId_ = value;
			}
		}

		public long LastResetTime
		{
			get { return lastResetTime_; }
			set
			{
				lastResetTime_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Scalar tags are the field number shifted left three bits with varint type 0:
			// SelfRank is 24 = 3<<3, up to LastResetTime at 64 = 8<<3. The items list uses 18
			// (field 2, length-delimited) through its codec.
			items_.WriteTo(output, _repeated_items_codec);
			if (SelfRank != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(SelfRank);
			}

			if (SelfScore != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(SelfScore);
			}

			if (SelfTimeStamp != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(SelfTimeStamp);
			}

			if (SelfOdds != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(SelfOdds);
			}

			if (GameId != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(GameId);
			}

			if (LastResetTime != 0L)
			{
				output.WriteRawTag(64);
				output.WriteInt64(LastResetTime);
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
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (Error != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}

			if (Message.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(Message);
			}

			// Adds each row's tag byte, length prefix and body, or 0 when Items is empty.
			num += items_.CalculateSize(_repeated_items_codec);
			if (SelfRank != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(SelfRank);
			}

			if (SelfScore != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(SelfScore);
			}

			if (SelfTimeStamp != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(SelfTimeStamp);
			}

			if (SelfOdds != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(SelfOdds);
			}

			if (GameId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(GameId);
			}

			if (LastResetTime != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(LastResetTime);
			}

			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Rows go back to the pool before the list is cleared. The nine scalar and string
			// fields are then reset, so a reused instance keeps none of its earlier values.
			for (int i = 0; i < items_.Count; i++)
			{
				MessagePool.Instance.Recycle(items_[i]);
			}
			items_.Clear();
			selfRank_ = 0;
			selfScore_ = 0L;
			selfTimeStamp_ = 0L;
			selfOdds_ = 0L;
			gameId_ = 0;
			lastResetTime_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					case 18u:
						{
							items_.AddEntriesFrom(input, _repeated_items_codec);
							break;
						}
					case 24u:
						{
							SelfRank = input.ReadInt32();
							break;
						}
					case 32u:
						{
							SelfScore = input.ReadInt64();
							break;
						}
					case 40u:
						{
							SelfTimeStamp = input.ReadInt64();
							break;
						}
					case 48u:
						{
							SelfOdds = input.ReadInt64();
							break;
						}
					case 56u:
						{
							GameId = input.ReadInt32();
							break;
						}
					case 64u:
						{
							LastResetTime = input.ReadInt64();
							break;
						}
					case 720u:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728u:
						{
							Error = input.ReadInt32();
							break;
						}
					case 738u:
						{
							Message = input.ReadString();
							break;
						}
				}
			}
		}

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int selfRank_;
		private long selfScore_;
		private long selfTimeStamp_;
		private long selfOdds_;
		private int gameId_;
		private long lastResetTime_;
		private RepeatedField<M_RankItem> items_ = new RepeatedField<M_RankItem>();
		/// <summary>
		/// Tag 18 here must match case 18u in MergeFrom; M_RankItem.Parser draws each row from the
		/// pool.
		/// </summary>
		private static readonly FieldCodec<M_RankItem> _repeated_items_codec = FieldCodec.ForMessage(18u, M_RankItem.Parser);
	}

	/// <summary>
	/// Request with the same two fields and encoding as C2MH_Rank_Activity_List: RpcId at field 90
	/// and ActorId at field 94, each written only when nonzero.
	/// </summary>
	[ETModel.Message(10336)]
	public class C2MH_Rank_Gold : Google.Protobuf.IMessage, IActorRequest
    {

        public static MessageParser<C2MH_Rank_Gold> Parser { get; } = new MessageParser<C2MH_Rank_Gold>(() => { return (C2MH_Rank_Gold)MessagePool.Instance.Fetch(typeof(C2MH_Rank_Gold)); });

		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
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
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (ActorId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			return num;
		}

		/// <summary>
		/// Both fields are zeroed before reading, so an empty stream yields RpcId 0 and ActorId 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
					default:
						{
							input.SkipLastField();
							break;
						}
					case 720u:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 752u:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}

		private int rpcId_;
		private long actorId_;
	}
}
