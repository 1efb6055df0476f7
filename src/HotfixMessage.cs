/*
 * Defines hand-written protobuf message classes for requests, responses and notices, each marked
 * with an ETModel.Message number and each implementing Google.Protobuf.IMessage by hand. For every
 * class, WriteTo emits each non-default field as a tag-value pair, CalculateSize must add up to
 * exactly the bytes WriteTo emits, and MergeFrom reads tags until the input ends, resetting all
 * fields first so a reused instance carries no stale values. The static Parser gets its target
 * objects from MessagePool.Instance.Fetch, and MergeFrom returns nested messages through
 * MessagePool.Instance.Recycle before dropping them. The shared fields RpcId, ActorId, Error and
 * Message sit at field numbers 90 and up, whose tags take two varint bytes. The payload fields use
 * field numbers 1 to 5, whose tags take one byte.
 */
namespace ETHotfix
{
	/// <summary>
	/// Carries only RpcId and ActorId; an instance with both at zero serializes to zero bytes,
	/// since WriteTo skips default values.
	/// </summary>
	[ETModel.Message(10416)]
	public class MP2C_KickRoom_Tip: Google.Protobuf.IMessage, IActorMessage 
	{
		/// <summary>
		/// Callers of Parser.ParseFrom get objects supplied by the factory below, that is by
		/// MessagePool.Instance.Fetch, rather than ones built with the public constructor.
		/// </summary>
		public static Google.Protobuf.MessageParser<MP2C_KickRoom_Tip> Parser { get { return _parser; } }


		/// <summary>
		/// Static and readonly, so one parser is shared by every caller; MessageParser runs the
		/// lambda once per parse to obtain the object it fills.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<MP2C_KickRoom_Tip> _parser = new Google.Protobuf.MessageParser<MP2C_KickRoom_Tip>(() => (MP2C_KickRoom_Tip)MessagePool.Instance.Fetch(typeof(MP2C_KickRoom_Tip)));

		private int rpcId_;
		/// <summary>
		/// Plain storage with no range check; zero counts as unset and is left off the wire.
		/// </summary>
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
		    // Field 90 as a varint: tag 90 << 3 = 720, written as the varint bytes 208, 5, because
		    // 208 carries 80 plus the continuation bit and 80 + 5 * 128 = 720.
		    if (this.RpcId != 0) 
		    {
		        output.WriteRawTag(208, 5);
		        output.WriteInt32(this.RpcId);
		    }
		    // Field 94 as a varint: tag 94 << 3 = 752, encoded as bytes 240, 5, since 240 carries
		    // 112 and 112 + 5 * 128 = 752.
		    if (this.ActorId != 0L) 
		    {
		        output.WriteRawTag(240, 5);
		        output.WriteInt64(this.ActorId);
		    }
		}

		public int CalculateSize() 
		{
		    // Each present field costs its tag bytes plus its value bytes, and both tags here take
		    // two bytes. Example: RpcId = 5 gives 2 + 1 = 3. A negative RpcId is sign-extended to
		    // ten value bytes, which gives 12.
		    var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
		    }
		    return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
		    // Reset before reading, so that any field absent from the input ends up zero rather
		    // than keeping a value from an earlier use of this instance.
		    this.RpcId = 0;
		    this.ActorId = 0L;
		    uint num;
		    // ReadTag returns 0 at the end of input, or at the end of the length limit when read
		    // as a nested message, which ends the loop. If a tag appears twice, the later value
		    // wins.
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
		            case 720:
		                this.RpcId = input.ReadInt32();
		                continue;
		            case 752:
		                this.ActorId = input.ReadInt64();
		                continue;
		            default:
		                // Unknown tags are skipped rather than rejected, so input carrying extra
		                // fields still parses; those fields' data is discarded.
		                input.SkipLastField();
		                continue;
		        }
		    
		    }
		}
		public MP2C_KickRoom_Tip() {}
	}

	/// <summary>
	/// Request with one payload field, GiftBagType, at field 1. RpcId and ActorId use the same
	/// fields 90 and 94 as the notice above.
	/// </summary>
	[ETModel.Message(10417)]
	public class C2MH_GiftBag_Get: Google.Protobuf.IMessage, IActorRequest 
	{
		public static Google.Protobuf.MessageParser<C2MH_GiftBag_Get> Parser { get { return _parser; } }


		private static readonly Google.Protobuf.MessageParser<C2MH_GiftBag_Get> _parser = new Google.Protobuf.MessageParser<C2MH_GiftBag_Get>(() => (C2MH_GiftBag_Get)MessagePool.Instance.Fetch(typeof(C2MH_GiftBag_Get)));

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

		private int giftBagType_;
		public int GiftBagType 
		{
			get { return giftBagType_; }
			set { giftBagType_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
		    // Tag 8 is field 1 as a varint, one byte long. Fields are written in ascending field
		    // order: 1, then 90, then 94.
		    if (this.GiftBagType != 0) 
		    {
		        output.WriteRawTag(8);
		        output.WriteInt32(this.GiftBagType);
		    }
		    if (this.RpcId != 0) 
		    {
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
			var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
		    }
			// Field 1 has a one-byte tag, hence 1 + here against 2 + for fields 90 and 94.
			// GiftBagType = 300 adds 1 + 2 = 3 bytes.
			if (this.GiftBagType != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.GiftBagType);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			this.GiftBagType = 0;
		    this.RpcId = 0;
		    this.ActorId = 0L;
		    uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
					// A repeated occurrence of tag 8 overwrites the earlier value; scalar fields
					// do not accumulate.
					case 8:
						{
							this.GiftBagType = input.ReadInt32();
							continue;
						}
		            case 720:
		                this.RpcId = input.ReadInt32();
		                continue;
		            case 752:
		                this.ActorId = input.ReadInt64();
		                continue;
		            default:
		                input.SkipLastField();
		                continue;
		        }
		    }
		}
		public C2MH_GiftBag_Get() {}
	}

	/// <summary>
	/// Response carrying State, Gold, GiftBag and an optional nested Rewards message in fields 1 to
	/// 4, plus RpcId, Error and Message in fields 90 to 92.
	/// </summary>
	[ETModel.Message(10418)]
	public class MH2C_GiftBag_Get: Google.Protobuf.IMessage, IActorResponse 
	{
		public static Google.Protobuf.MessageParser<MH2C_GiftBag_Get> Parser { get { return _parser; } }


		private static readonly Google.Protobuf.MessageParser<MH2C_GiftBag_Get> _parser = new Google.Protobuf.MessageParser<MH2C_GiftBag_Get>(() => (MH2C_GiftBag_Get)MessagePool.Instance.Fetch(typeof(MH2C_GiftBag_Get)));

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
		/// Starts as the empty string, and the setter throws ArgumentNullException on null through
		/// CheckNotNull, so the Message.Length checks below always have a string to read.
		/// </summary>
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

		private long gold_;
		public long Gold 
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		private int giftBag_;
		public int GiftBag 
		{
			get { return giftBag_; }
			set { giftBag_ = value; }
		}

		/// <summary>
		/// Null means absent: WriteTo and CalculateSize skip the field, and MergeFrom only creates
		/// an object when tag 34 arrives.
		/// </summary>
		private M_Rewardss rewards_;
		public M_Rewardss Rewards 
		{ 
			get { return rewards_; } 
			set { rewards_ = value; } 
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
		    if (this.State != 0) 
		    {
		        output.WriteRawTag(8);
		        output.WriteInt32(this.State);
		    }
		    if (this.Gold != 0L) 
		    {
		        output.WriteRawTag(16);
		        output.WriteInt64(this.Gold);
		    }
		    if (this.GiftBag != 0) 
		    {
		        output.WriteRawTag(24);
		        output.WriteInt32(this.GiftBag);
		    }
			// Tag 34 is field 4 with wire type 2. WriteMessage writes the nested message's size as
			// a varint and then its bytes, so the nested CalculateSize and WriteTo must agree.
			if (this.rewards_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(Rewards);
			}
			if (this.RpcId != 0) 
		    {
		        output.WriteRawTag(208, 5);
		        output.WriteInt32(this.RpcId);
		    }
		    // Field 91 as a varint, tag 728, bytes 216, 5 (88 + 5 * 128).
		    if (this.Error != 0) 
		    {
		        output.WriteRawTag(216, 5);
		        output.WriteInt32(this.Error);
		    }
		    // Field 92 with wire type 2, tag 738, bytes 226, 5. An empty string is omitted,
		    // matching the empty default that MergeFrom restores.
		    if (this.Message.Length != 0) 
		    {
		        output.WriteRawTag(226, 5);
		        output.WriteString(this.Message);
		    }
		}

		public int CalculateSize() 
		{
		    var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.Error != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Error);
		    }
		    if (this.Message.Length != 0) 
		    {
		        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix.
		        // Example: Message "ok" costs 2 tag bytes + 1 length byte + 2 data bytes = 5.
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Message);
		    } 
			if (this.State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.Gold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			if (this.GiftBag != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.GiftBag);
			}
			if (this.rewards_ != null)
			{
				// ComputeMessageSize adds the varint length prefix to the nested message's own
				// CalculateSize, mirroring what WriteMessage emits.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Rewards);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			this.State = 0;
			// The old nested message goes back to the pool before the reference is dropped, so a
			// Rewards object read from this instance must not be used after MergeFrom.
			if (this.rewards_ != null)
			{
				MessagePool.Instance.Recycle(this.rewards_);
			}
			this.rewards_ = null;
			this.Gold = 0L;
			this.GiftBag = 0;
			this.RpcId = 0;
		    this.Error = 0;
		    this.Message = "";
		    uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
					case 8:
						{
							this.State = input.ReadInt32();
							continue;
						}
					case 16:
						{
							this.Gold = input.ReadInt64();
							continue;
						}
					case 24:
						{
							this.GiftBag = input.ReadInt32();
							continue;
						}
					case 34:
						{
							// The reset above always nulls rewards_, so the first tag 34 of each
							// MergeFrom builds a new object; any later tag 34 in the same input is
							// passed to that same object through ReadMessage.
							if (this.Rewards == null)
							{
								this.Rewards = new M_Rewardss();
							}
							input.ReadMessage(this.Rewards);
							continue;
						}
					case 720:
						{
							this.RpcId = input.ReadInt32();
							continue;
						}
		            // 728 and 738 are the tags of fields 91 and 92, matching WriteTo; 738 carries
		            // wire type 2 for the string.
		            case 728:
		                this.Error = input.ReadInt32();
		                continue;
		            case 738:
		                this.Message = input.ReadString();
		                continue;
		            default:
		                input.SkipLastField();
		                continue;
		        }
		    }
		}
		public MH2C_GiftBag_Get() {}
	}
	/// <summary>
	/// Request with no payload of its own, only RpcId and ActorId, encoded on the wire exactly like
	/// the kick notice at the top.
	/// </summary>
	[ETModel.Message(10419)]
	public class C2MP_TableSlotsPiggyBankerInfo: Google.Protobuf.IMessage, IActorMapRequest 
	{
		public static Google.Protobuf.MessageParser<C2MP_TableSlotsPiggyBankerInfo> Parser { get { return _parser; } }


		private static readonly Google.Protobuf.MessageParser<C2MP_TableSlotsPiggyBankerInfo> _parser = new Google.Protobuf.MessageParser<C2MP_TableSlotsPiggyBankerInfo>(() => (C2MP_TableSlotsPiggyBankerInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsPiggyBankerInfo)));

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
		    if (this.RpcId != 0) 
		    {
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
		    var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
		    }
		    return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
		    // An empty input leaves both fields at zero, the same result as a message written with
		    // both fields at zero.
		    this.RpcId = 0;
		    this.ActorId = 0L;
		    uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
		            case 720:
		                this.RpcId = input.ReadInt32();
		                continue;
		            case 752:
		                this.ActorId = input.ReadInt64();
		                continue;
		            default:
		                input.SkipLastField();
		                continue;
		        }
		    }
		}
		public C2MP_TableSlotsPiggyBankerInfo() {}
	}

	/// <summary>
	/// Response carrying four 64-bit amounts, Gold, Bet, Major and Grand, in fields 1 to 4, along
	/// with RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10420)]
	public class MP2C_TableSlotsPiggyBankerInfo: Google.Protobuf.IMessage, IActorMapResponse 
	{
		public static Google.Protobuf.MessageParser<MP2C_TableSlotsPiggyBankerInfo> Parser { get { return _parser; } }


		private static readonly Google.Protobuf.MessageParser<MP2C_TableSlotsPiggyBankerInfo> _parser = new Google.Protobuf.MessageParser<MP2C_TableSlotsPiggyBankerInfo>(() => (MP2C_TableSlotsPiggyBankerInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsPiggyBankerInfo)));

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

		private long major_;
		public long Major 
		{
			get { return major_; }
			set { major_ = value; }
		}

		private long grand_;
		public long Grand 
		{
			get { return grand_; }
			set { grand_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
		    // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints, one byte each. Zero amounts are
		    // left off, and a reader sees them as 0.
		    if (this.Gold != 0L) 
		    {
		        output.WriteRawTag(8);
		        output.WriteInt64(this.Gold);
		    }
		    if (this.Bet != 0L) 
		    {
		        output.WriteRawTag(16);
		        output.WriteInt64(this.Bet);
		    }
		    if (this.Major != 0L) 
		    {
		        output.WriteRawTag(24);
		        output.WriteInt64(this.Major);
		    }
		    if (this.Grand != 0L) 
		    {
		        output.WriteRawTag(32);
		        output.WriteInt64(this.Grand);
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
		    if (this.Message.Length != 0) 
		    {
		        output.WriteRawTag(226, 5);
		        output.WriteString(this.Message);
		    }
		}

		public int CalculateSize() 
		{
		    var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.Error != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Error);
		    }
		    if (this.Message.Length != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Message);
		    }
			if (this.Gold != 0L)
			{
				// ComputeInt64Size gives 1 to 10 bytes. Gold = 1000 costs 1 + 2 = 3 bytes, and any
				// negative value costs 1 + 10 = 11.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			if (this.Bet != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Bet);
			}
			if (this.Major != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Major);
			}
			if (this.Grand != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Grand);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			this.Gold = 0L;
			this.Bet = 0L;
			this.Major = 0L;
			this.Grand = 0L;
			this.RpcId = 0;
		    this.Error = 0;
		    this.Message = "";
		    uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
					// ReadTag has already consumed the tag, so each case reads only the value, and
					// continue moves on to the next tag.
					case 8:
						{
							this.Gold = input.ReadInt64();
							continue;
						}
					case 16:
						{
							this.Bet = input.ReadInt64();
							continue;
						}
					case 24:
						{
							this.Major = input.ReadInt64();
							continue;
						}
					case 32:
						{
							this.Grand = input.ReadInt64();
							continue;
						}
		            case 720:
		                 this.RpcId = input.ReadInt32();
		                continue;
		            case 728:
		                this.Error = input.ReadInt32();
		                continue;
		            case 738:
		                this.Message = input.ReadString();
		                continue;
		            default:
		                input.SkipLastField();
		                continue;
		        }
		    }
		}
		public MP2C_TableSlotsPiggyBankerInfo() {}
	}

	/// <summary>
	/// Request carrying a Bet in field 1. ActorId here is written and read at field 91 (tag 728,
	/// bytes 216, 5) rather than at field 94 as in the other requests, so both sides must use this
	/// class's layout.
	/// </summary>
	[ETModel.Message(10421)]
	public class C2MP_Settle_SlotsPiggyBanker : Google.Protobuf.IMessage, IActorMapMessage
	{
		public static Google.Protobuf.MessageParser<C2MP_Settle_SlotsPiggyBanker> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2MP_Settle_SlotsPiggyBanker> _parser = new Google.Protobuf.MessageParser<C2MP_Settle_SlotsPiggyBanker>(() => (C2MP_Settle_SlotsPiggyBanker)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsPiggyBanker)));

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

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
		    // Bet goes first as field 1, tag 8. A zero bet is omitted and decodes back to 0.
		    if (this.Bet != 0L) 
		    {
		        output.WriteRawTag(8);
		        output.WriteInt64(this.Bet);
		    }
		    if (this.RpcId != 0) 
		    {
		        output.WriteRawTag(208, 5);
		        output.WriteInt32(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        output.WriteRawTag(216, 5);
		        output.WriteInt64(this.ActorId);
		    }  
		}

		public int CalculateSize() 
		{
		    var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
		    }
			if (this.Bet != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Bet);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			this.Bet = 0L;
			this.RpcId = 0;
		    this.ActorId = 0L;
		    uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
					case 8:
						{
							this.Bet = input.ReadInt64();
							continue;
						}
		            case 720:
		                 this.RpcId = input.ReadInt32();
		                continue;
		            // Reads ActorId from tag 728, matching the bytes 216, 5 that WriteTo emits.
		            case 728:
		                this.ActorId = input.ReadInt64();
		                continue;
		            default:
		                input.SkipLastField();
		                continue;
		        }
		    }
		}
		public C2MP_Settle_SlotsPiggyBanker() {}
	}
	/// <summary>
	/// Settlement result: State, a nested Info, TotalGold, Type and a nested BonusInfo in fields 1
	/// to 5, then RpcId and ActorId. ActorId again uses field 91.
	/// </summary>
	[ETModel.Message(10422)]
	public class MP2C_Settle_SlotsPiggyBanker: Google.Protobuf.IMessage, IActorMessage 
	{
		public static Google.Protobuf.MessageParser<MP2C_Settle_SlotsPiggyBanker> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MP2C_Settle_SlotsPiggyBanker> _parser = new Google.Protobuf.MessageParser<MP2C_Settle_SlotsPiggyBanker>(() => (MP2C_Settle_SlotsPiggyBanker)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsPiggyBanker)));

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
		/// Null means the nested message is absent; it is written and sized only when set.
		/// </summary>
		private M_Slots_PiggyBanker_Info info_;
		public M_Slots_PiggyBanker_Info Info 
		{
			get { return info_; }
			set { info_ = value; }
		}

		private long totalGold_;
		public long TotalGold 
		{
			get { return totalGold_; }
			set { totalGold_ = value; }
		}
		private int type_;
		public int Type 
		{
			get { return type_; }
			set { type_ = value; }
		}
		private M_Slots_PiggyBanker_Bonus_Info bonusInfo_;
		public M_Slots_PiggyBanker_Bonus_Info BonusInfo 
		{
			get { return bonusInfo_; }
			set { bonusInfo_ = value; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
		    if (this.State != 0) 
		    {
		        output.WriteRawTag(8);
		        output.WriteInt32(this.State);
		    }
		    // Tag 18 is field 2 with wire type 2, so Info is written with a length prefix taken
		    // from its CalculateSize.
		    if (this.info_ != null) 
		    {
		        output.WriteRawTag(18);
		        output.WriteMessage(this.Info);
		    }
			if (this.TotalGold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(this.TotalGold);
			}
			if (this.Type != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(this.Type);
			}
			// Tag 42 is field 5 with wire type 2, so BonusInfo is written length-prefixed in the
			// same way.
			if (this.bonusInfo_ != null)
			{
				output.WriteRawTag(42);
				output.WriteMessage(this.BonusInfo);
			}
			if (this.RpcId != 0)
		    {
		        output.WriteRawTag(208, 5);
		        output.WriteInt32(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        output.WriteRawTag(216, 5);
		        output.WriteInt64(this.ActorId);
		    }  
		}

		public int CalculateSize() 
		{
		    var size = 0;
		    if (this.RpcId != 0) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
		    }
		    if (this.ActorId != 0L) 
		    {
		        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
		    }
			if (this.State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.info_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.Info);
			}
			if (this.TotalGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.TotalGold);
			}
			if (this.Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Type);
			}
			if (this.bonusInfo_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.BonusInfo);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			this.State = 0;
			// Both nested messages go back to the pool before being nulled, so Info or BonusInfo
			// objects taken from this instance earlier must not be used after this call.
			if (this.info_ != null)
			{
				MessagePool.Instance.Recycle(this.info_);
			}
			this.info_ = null;
			this.TotalGold = 0L;
			this.Type = 0;
			if (this.bonusInfo_ != null)
			{
				MessagePool.Instance.Recycle(this.bonusInfo_);
			}
			this.bonusInfo_ = null;
			this.RpcId = 0;
		    this.ActorId = 0L;
		    uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch (num) 
		        {
					case 8:
						{
							this.State = input.ReadInt32();
							continue;
						}
					case 18:
						{
							// After the reset, info_ is always null at the first tag 18, so an
							// object is built here with new. A second tag 18 in the same input is
							// read into that same object.
							if (this.info_ == null) 
							{
							    this.info_ = new M_Slots_PiggyBanker_Info();
							}
							input.ReadMessage(this.info_);
							continue;
						}
					case 24:
						{
							this.TotalGold = input.ReadInt64();
							continue;
						}
					case 32:
						{
							this.Type = input.ReadInt32();
							continue;
						}
					case 42:
						{
							if (this.bonusInfo_ == null)
							{
								this.bonusInfo_ = new M_Slots_PiggyBanker_Bonus_Info();
							}
							input.ReadMessage(this.bonusInfo_);
							continue;
						}
		            case 720:
		                 this.RpcId = input.ReadInt32();
		                continue;
		            case 728:
		                this.ActorId = input.ReadInt64();
		                continue;
		            default:
		                input.SkipLastField();
		                continue;
		        }
		    }
		}
		public MP2C_Settle_SlotsPiggyBanker() {}
	}
	/// <summary>
	/// Nested message with a repeated int Result at field 1, plus Multiple and Gold at fields 2 and
	/// 3. It is carried inside the settlement response as Info.
	/// </summary>
	[ETModel.Message(10423)]
	public class M_Slots_PiggyBanker_Info : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<M_Slots_PiggyBanker_Info> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<M_Slots_PiggyBanker_Info> _parser = new Google.Protobuf.MessageParser<M_Slots_PiggyBanker_Info>(() => (M_Slots_PiggyBanker_Info)MessagePool.Instance.Fetch(typeof(M_Slots_PiggyBanker_Info)));
		/// <summary>
		/// Starts empty, and MergeFrom clears this list in place rather than replacing it. A
		/// reference taken from Result beforehand therefore sees the new entries, unless the setter
		/// has swapped the list.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<int> result_ = new Google.Protobuf.Collections.RepeatedField<int>();
		public Google.Protobuf.Collections.RepeatedField<int> Result 
		{ 
			get { return result_; } 
			set { result_ = value; } 
		}
		/// <summary>
		/// ForInt32(10) uses tag 10, field 1 with wire type 2, so Result is written packed: one
		/// tag, one length, then each value as a varint. Example: [3, 5] costs 1 + 1 + 2 = 4 bytes,
		/// and an empty list writes nothing.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_result_codec = Google.Protobuf.FieldCodec.ForInt32(10);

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

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			// Written before the other fields, which keeps the output in field order 1, 2, 3.
			this.result_.WriteTo(output, _repeated_result_codec);
			if (this.Multiple != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Multiple);
			}
			if (this.Gold != 0) 
			{
				output.WriteRawTag(24);
				output.WriteInt64(this.Gold);
			}
		}

		public int CalculateSize() 
		{
		    var size = 0;
		    size += this.result_.CalculateSize(_repeated_result_codec);
			if (this.Multiple != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (this.Gold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			this.result_.Clear();
			this.Multiple = 0;
			this.Gold = 0L;
			uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch(num)
		        {
					// Tag 8 is the unpacked form, one varint per tag, and tag 10 is the packed
					// form. AddEntriesFrom handles both and appends, so entries from several
					// occurrences accumulate in order.
					case 8:
					case 10:
						{
							this.result_.AddEntriesFrom(input, _repeated_result_codec);
							continue;
						}
					case 16:
						{
							this.Multiple = input.ReadInt32();
							continue;
						}
					case 24:
						{
							this.Gold = input.ReadInt64();
							continue;
						}
				}
				// Reached only when no case matched, because every case ends in continue; unknown
				// fields are skipped.
				input.SkipLastField();
				continue;
			}
		}
		public M_Slots_PiggyBanker_Info() {}
	}
	/// <summary>
	/// Holds only a packed repeated int Result at field 1, encoded and decoded as in
	/// M_Slots_PiggyBanker_Info.
	/// </summary>
	[ETModel.Message(10424)]
	public class M_Slots_PiggyBanker_Bonus_Item : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<M_Slots_PiggyBanker_Bonus_Item> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<M_Slots_PiggyBanker_Bonus_Item> _parser = new Google.Protobuf.MessageParser<M_Slots_PiggyBanker_Bonus_Item>(() => (M_Slots_PiggyBanker_Bonus_Item)MessagePool.Instance.Fetch(typeof(M_Slots_PiggyBanker_Bonus_Item)));
		private Google.Protobuf.Collections.RepeatedField<int> result_ = new Google.Protobuf.Collections.RepeatedField<int>();
		public Google.Protobuf.Collections.RepeatedField<int> Result 
		{ 
			get { return result_; } 
			set { result_ = value; } 
		}
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_result_codec = Google.Protobuf.FieldCodec.ForInt32(10);

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			this.result_.WriteTo(output, _repeated_result_codec);
		}

		public int CalculateSize() 
		{
		    var size = 0;
		    // The size is just the repeated field's size. An empty list gives zero, so an empty
		    // item serializes to no bytes and parses back as an empty Result.
		    size += this.result_.CalculateSize(_repeated_result_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) 
		{
			// Clearing first keeps a reused instance from appending new entries to old ones.
			this.result_.Clear();
			uint num;
		    while ((num = input.ReadTag()) != 0) 
		    {
		        switch(num)
		        {
					case 8:
					case 10:
						{
							this.result_.AddEntriesFrom(input, _repeated_result_codec);
							continue;
						}
				}
				// Any tag other than 8 or 10 lands here and is skipped.
				input.SkipLastField();
				continue;
			}
		}
		public M_Slots_PiggyBanker_Bonus_Item() {}
	}
}
