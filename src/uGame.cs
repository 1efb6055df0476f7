/*
 * Declares the wire messages for one game activity: requests, responses, one-way pushes and a
 * nested payload. Each class carries a numeric id in MessageAttribute and implements the protobuf
 * IMessage contract by hand through WriteTo, CalculateSize and MergeFrom. Every Parser builds its
 * instances through MessagePool.Instance.Fetch, so parsed objects are reused, and every MergeFrom
 * therefore resets all fields before reading. Classes that carry them share the same high field
 * numbers: 90 for RpcId, 91 for Error, 92 for Message and 94 for ActorId. The low numbers 1 to 6
 * hold each message's own data.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Response whose own data is a list of card ints in field 1, two single cards in fields 2 and
	/// 3 and a gold amount in field 4, alongside RpcId, Error, Message and State.
	/// </summary>
	[ETModel.MessageAttribute(10408)]
	public class MH2C_GoldenDragon_Activity_Prize: Google.Protobuf.IMessage, IActorResponse
	{
		public static Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Prize> Parser { get { return _parser; } }
		/// <summary>
		/// The factory takes an instance from MessagePool instead of calling new, so a parsed
		/// object may still hold values from an earlier use until MergeFrom resets it.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Prize> _parser = new Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Prize>(() => (MH2C_GoldenDragon_Activity_Prize)MessagePool.Instance.Fetch(typeof(MH2C_GoldenDragon_Activity_Prize)));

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
			// CheckNotNull throws on null, so Message always holds a string; the empty default is
			// what WriteTo treats as absent.
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Tag 10 is field 1 with wire type 2, which makes the int list packed: one tag, one
		/// byte-length prefix, then the varints.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_card_codec = Google.Protobuf.FieldCodec.ForInt32(10);
		private Google.Protobuf.Collections.RepeatedField<int> card_ = new Google.Protobuf.Collections.RepeatedField<int>();
		public Google.Protobuf.Collections.RepeatedField<int> Card
		{
			get { return card_; }
			set { card_ = value; }
		}

		private int card1_;
		public int Card1
		{
			get { return card1_; }
			set { card1_ = value; }
		}

		private int card2_;
		public int Card2
		{
			get { return card2_; }
			set { card2_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
          	// For Card = [3, 7] this writes the bytes 10, 2, 3, 7; an empty list writes nothing at
          	// all.
          	card_.WriteTo(output, _repeated_card_codec);
			if (Card1 != 0) {
				// Single-byte tags are field number times 8 plus wire type 0: 16 is field 2, 24 is
				// field 3, 32 is field 4.
				output.WriteRawTag(16);
				output.WriteInt32(Card1);
			}
			if (Card2 != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Card2);
			}
			if (Gold != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(Gold);
			}
			if (RpcId != 0) {
				// Tags above 127 take two varint bytes: (208 - 128) + 5 * 128 = 720, which is
				// field 90 with wire type 0.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			// The empty string is the default, so only a non-empty Message is written.
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (State != 0) {
				// (160 - 128) + 6 * 128 = 800, which is field 100 with wire type 0.
				output.WriteRawTag(160, 6);
				output.WriteInt32(State);
			}
		}

		/// <summary>
		/// Must count exactly the bytes WriteTo emits, with the same zero checks; the order of the
		/// sums differs from WriteTo but does not matter. The 2 or 1 added per field is the tag
		/// length, so RpcId = 5 costs 2 + 1 = 3 bytes and Gold = 300 costs 1 + 2 = 3 bytes. A
		/// negative int32 costs 10 bytes for its value because it is sign-extended.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			// Covers the packed tag, the length prefix and every element; an empty list adds 0.
			size += card_.CalculateSize(_repeated_card_codec);
			if (Card1 != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Card1);
			}
			if (Card2 != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Card2);
			}
			if (Gold != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
            // Every field returns to its default before reading because pooled instances are
            // reused; a second call replaces the earlier content rather than merging into it.
            card_.Clear();
            
          	card1_ = 0;
			
          	card2_ = 0;
			
          	gold_ = 0L;
			
          	rpcId_ = 0;
			
          	error_ = 0;
			
          	message_ = "";
			
          	state_ = 0;
			
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						// Fields this class does not know are skipped, so extra data from a sender
						// does not stop parsing.
						input.SkipLastField();
						break;
					// Field 1 is accepted both packed (tag 10) and as single varints (tag 8);
					// AddEntriesFrom appends in either case.
					case 10:
					case 8: {
						card_.AddEntriesFrom(input, _repeated_card_codec);
						break;
					}
					case 16: {
						Card1 = input.ReadInt32();
						break;
					}
					case 24: {
						Card2 = input.ReadInt32();
						break;
					}
					case 32: {
						Gold = input.ReadInt64();
						break;
					}
					// The cases mirror WriteTo: 720, 728, 738 and 800 are the two-byte tags for
					// fields 90, 91, 92 and 100, and 738 has wire type 2 because Message is a
					// string.
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						Error = input.ReadInt32();
						break;
					}
					case 738: {
						Message = input.ReadString();
						break;
					}
					case 800: {
						State = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Request with no data of its own: only RpcId and ActorId travel.
	/// </summary>
	[ETModel.MessageAttribute(10409)]
	public class C2MH_GoldenDragon_Activity_MostWin: Google.Protobuf.IMessage, IActorRequest
	{
		public static Google.Protobuf.MessageParser<C2MH_GoldenDragon_Activity_MostWin> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2MH_GoldenDragon_Activity_MostWin> _parser = new Google.Protobuf.MessageParser<C2MH_GoldenDragon_Activity_MostWin>(() => (C2MH_GoldenDragon_Activity_MostWin)MessagePool.Instance.Fetch(typeof(C2MH_GoldenDragon_Activity_MostWin)));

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

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				// (240 - 128) + 5 * 128 = 752, which is field 94 with wire type 0.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				// ActorId = 1 costs 2 + 1 = 3 bytes; a negative long costs 2 + 10.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	// Resets are needed for the same reason as in the other classes: the Parser hands out
          	// pooled instances.
          	rpcId_ = 0;
			
          	actorId_ = 0L;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Response whose own data is PlayerId, Gold and Num in fields 1 to 3, alongside RpcId, Error,
	/// Message and State.
	/// </summary>
	[ETModel.MessageAttribute(10410)]
	public class MH2C_GoldenDragon_Activity_MostWin: Google.Protobuf.IMessage, IActorResponse
	{
		public static Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_MostWin> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_MostWin> _parser = new Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_MostWin>(() => (MH2C_GoldenDragon_Activity_MostWin)MessagePool.Instance.Fetch(typeof(MH2C_GoldenDragon_Activity_MostWin)));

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
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		private long playerId_;
		public long PlayerId
		{
			get { return playerId_; }
			set { playerId_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private int num_;
		public int Num
		{
			get { return num_; }
			set { num_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (PlayerId != 0L) {
				// Tag 8 is field 1 with wire type 0; the following fields use 16 and 24 for fields
				// 2 and 3.
				output.WriteRawTag(8);
				output.WriteInt64(PlayerId);
			}
			if (Gold != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}
			if (Num != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Num);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (State != 0) {
				output.WriteRawTag(160, 6);
				output.WriteInt32(State);
			}
		}

		/// <summary>
		/// Any field added to WriteTo needs a matching term here, or the size prefix written for
		/// this message will not match its bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			if (PlayerId != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerId);
			}
			if (Gold != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Num != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Num);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	// Resets every field, including the shared ones, before the read loop.
          	playerId_ = 0L;
			
          	gold_ = 0L;
			
          	num_ = 0;
			
          	rpcId_ = 0;
			
          	error_ = 0;
			
          	message_ = "";
			
          	state_ = 0;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					// Each case assigns through the property; a field that appears twice keeps its
					// last value.
					case 8: {
						PlayerId = input.ReadInt64();
						break;
					}
					case 16: {
						Gold = input.ReadInt64();
						break;
					}
					case 24: {
						Num = input.ReadInt32();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						Error = input.ReadInt32();
						break;
					}
					case 738: {
						Message = input.ReadString();
						break;
					}
					case 800: {
						State = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Has the same layout and field numbers as the MostWin request; only the type and its
	/// MessageAttribute id differ.
	/// </summary>
	[ETModel.MessageAttribute(10411)]
	public class C2MH_GoldenDragon_Activity_Rank: Google.Protobuf.IMessage, IActorRequest
	{
		public static Google.Protobuf.MessageParser<C2MH_GoldenDragon_Activity_Rank> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2MH_GoldenDragon_Activity_Rank> _parser = new Google.Protobuf.MessageParser<C2MH_GoldenDragon_Activity_Rank>(() => (C2MH_GoldenDragon_Activity_Rank)MessagePool.Instance.Fetch(typeof(C2MH_GoldenDragon_Activity_Rank)));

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

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	rpcId_ = 0;
			
          	actorId_ = 0L;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Response with a list of rank items, the caller's own rank and score, and a reset time.
	/// Unlike the other responses here, State travels as field 1 (tag 8), and tag 800 is not read.
	/// </summary>
	[ETModel.MessageAttribute(10412)]
	public class MH2C_GoldenDragon_Activity_Rank: Google.Protobuf.IMessage, IActorResponse
	{
		public static Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Rank> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Rank> _parser = new Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Rank>(() => (MH2C_GoldenDragon_Activity_Rank)MessagePool.Instance.Fetch(typeof(MH2C_GoldenDragon_Activity_Rank)));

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
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Tag 18 is field 2 with wire type 2; each item is written with its own tag and length
		/// prefix, not packed.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_RankItem> _repeated_items_codec = Google.Protobuf.FieldCodec.ForMessage(18, M_RankItem.Parser);
		/// <summary>
		/// Items belong to this message: MergeFrom returns them to MessagePool, so a caller must
		/// not keep item references past the next parse.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<M_RankItem> items_ = new Google.Protobuf.Collections.RepeatedField<M_RankItem>();
		public Google.Protobuf.Collections.RepeatedField<M_RankItem> Items
		{
			get { return items_; }
			set { items_ = value; }
		}

		private int selfRank_;
		public int SelfRank
		{
			get { return selfRank_; }
			set { selfRank_ = value; }
		}

		private long selfScore_;
		public long SelfScore
		{
			get { return selfScore_; }
			set { selfScore_ = value; }
		}

		private long lastResetTime_;
		public long LastResetTime
		{
			get { return lastResetTime_; }
			set { lastResetTime_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// State goes first as field 1 here, with a one-byte tag.
			if (State != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
          	// Writes one length-delimited record per item; an empty list writes nothing.
          	items_.WriteTo(output, _repeated_items_codec);
			if (SelfRank != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(SelfRank);
			}
			if (SelfScore != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(SelfScore);
			}
			if (LastResetTime != 0L) {
				// Tag 48 is field 6; no field 5 is written or read by this class.
				output.WriteRawTag(48);
				output.WriteInt64(LastResetTime);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0) {
				// State costs 1 tag byte here, not 2, because of its low field number.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			// Sums, for each item, the tag, the length prefix and that item's own size.
			size += items_.CalculateSize(_repeated_items_codec);
			if (SelfRank != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SelfRank);
			}
			if (SelfScore != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(SelfScore);
			}
			if (LastResetTime != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LastResetTime);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	state_ = 0;
			
			// Old items go back to the pool before the list is cleared, so they can be fetched
			// again for later messages.
			for(int i = 0; i < items_.Count; i++)
			{
				MessagePool.Instance.Recycle(items_[i]);
			}
			items_.Clear();
			
          	selfRank_ = 0;
			
          	selfScore_ = 0L;
			
          	lastResetTime_ = 0L;
			
          	rpcId_ = 0;
			
          	error_ = 0;
			
          	message_ = "";
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						State = input.ReadInt32();
						break;
					}
					case 18: {
						// Each tag 18 appends one item parsed through M_RankItem.Parser.
						items_.AddEntriesFrom(input, _repeated_items_codec);
						break;
					}
					case 24: {
						SelfRank = input.ReadInt32();
						break;
					}
					case 32: {
						SelfScore = input.ReadInt64();
						break;
					}
					// LastResetTime is read as a raw int64 with no conversion.
					case 48: {
						LastResetTime = input.ReadInt64();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						Error = input.ReadInt32();
						break;
					}
					case 738: {
						Message = input.ReadString();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// One-way message wrapping a nested M_GoldenDragon_Activity_Notice in field 1, together with
	/// RpcId and ActorId.
	/// </summary>
	[ETModel.MessageAttribute(10413)]
	public class MH2C_GoldenDragon_Activity_Notice: Google.Protobuf.IMessage, IActorMessage
	{
		public static Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Notice> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Notice> _parser = new Google.Protobuf.MessageParser<MH2C_GoldenDragon_Activity_Notice>(() => (MH2C_GoldenDragon_Activity_Notice)MessagePool.Instance.Fetch(typeof(MH2C_GoldenDragon_Activity_Notice)));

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
		/// Null means absent: WriteTo and CalculateSize skip field 1 entirely while it is null.
		/// </summary>
		private M_GoldenDragon_Activity_Notice info_ = null;
		public M_GoldenDragon_Activity_Notice Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (info_ != null) {
				output.WriteRawTag(10);
				// WriteMessage writes the nested message's length and then its bytes, after tag
				// 10, which is field 1 with wire type 2.
				output.WriteMessage(Info);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (info_ != null) {
				// ComputeMessageSize includes the nested length prefix, so an empty Info with Name
				// "" and zero values still costs 1 + 1 = 2 bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	// The previous nested object goes back to the pool before the reference is dropped.
          	if (info_ != null) {
            	MessagePool.Instance.Recycle(info_);
          	}
          	info_ = null;
          	rpcId_ = 0;
			
          	actorId_ = 0L;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10: {
						// The first tag 10 creates the nested object. ReadMessage hands its bytes
						// to the nested MergeFrom, which resets first, so a repeated tag 10 leaves
						// only the last payload.
						if (info_ == null) {
							info_ = new M_GoldenDragon_Activity_Notice();
						}
						input.ReadMessage(info_);
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Nested payload with no RpcId or ActorId: a name string in field 1, two cards in fields 2 and
	/// 3 and gold in field 4.
	/// </summary>
	[ETModel.MessageAttribute(10414)]
	public class M_GoldenDragon_Activity_Notice: Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<M_GoldenDragon_Activity_Notice> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<M_GoldenDragon_Activity_Notice> _parser = new Google.Protobuf.MessageParser<M_GoldenDragon_Activity_Notice>(() => (M_GoldenDragon_Activity_Notice)MessagePool.Instance.Fetch(typeof(M_GoldenDragon_Activity_Notice)));

		private string name_ = "";
		public string Name
		{
			get { return name_; }
			// Rejects null the same way Message does in the response classes.
			set { name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int card1_;
		public int Card1
		{
			get { return card1_; }
			set { card1_ = value; }
		}

		private int card2_;
		public int Card2
		{
			get { return card2_; }
			set { card2_ = value; }
		}

		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Tag 10 is field 1 with wire type 2; an empty Name is not written.
			if (Name.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Name);
			}
			if (Card1 != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Card1);
			}
			if (Card2 != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(Card2);
			}
			if (Gold != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(Gold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Name.Length != 0) {
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Name = "abc"
				// costs 1 + 1 + 3 = 5 bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
			}
			if (Card1 != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Card1);
			}
			if (Card2 != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Card2);
			}
			if (Gold != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	// Resets before reading, because this object can come from the pool through its
          	// Parser.
          	name_ = "";
			
          	card1_ = 0;
			
          	card2_ = 0;
			
          	gold_ = 0L;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10: {
						Name = input.ReadString();
						break;
					}
					case 16: {
						Card1 = input.ReadInt32();
						break;
					}
					case 24: {
						Card2 = input.ReadInt32();
						break;
					}
					case 32: {
						Gold = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// One-way message carrying a MapType value in field 1, plus RpcId and ActorId.
	/// </summary>
	[ETModel.MessageAttribute(10415)]
	public class MH2C_Gold_NotEnough: Google.Protobuf.IMessage, IActorMessage
	{
		public static Google.Protobuf.MessageParser<MH2C_Gold_NotEnough> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MH2C_Gold_NotEnough> _parser = new Google.Protobuf.MessageParser<MH2C_Gold_NotEnough>(() => (MH2C_Gold_NotEnough)MessagePool.Instance.Fetch(typeof(MH2C_Gold_NotEnough)));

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
		/// MapType is a 64-bit value and is encoded with WriteInt64, not as an int32.
		/// </summary>
		private long mapType_;
		public long MapType
		{
			get { return mapType_; }
			set { mapType_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MapType != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(MapType);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			// MapType = 2 costs 1 tag byte plus 1 value byte.
			if (MapType != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(MapType);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;      
          	mapType_ = 0L;
			
          	rpcId_ = 0;
			
          	actorId_ = 0L;
			
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8: {
						// Tag 8 maps to MapType here.
						MapType = input.ReadInt64();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

}
