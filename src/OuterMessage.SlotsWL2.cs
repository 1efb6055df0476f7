/*
 * Defines eight protobuf-style message classes that encode and decode themselves by hand against
 * Google.Protobuf's CodedOutputStream and CodedInputStream. Each class runs the same cycle:
 * CalculateSize predicts the byte count, WriteTo emits each non-default field as a precomputed tag
 * followed by its value, and MergeFrom first resets every field and then reads tags until the
 * input or the current length limit ends, skipping any tag it does not match. Instances come from
 * MessagePool through each static Parser, so the reset in MergeFrom is what keeps a reused object
 * from carrying values over from an earlier decode. Two response classes embed M_Slots_WL2_Info as
 * a nested length-delimited message at field 2 and hand the old nested instance back to the pool
 * before decoding.
 */
namespace ETHotfix
{
	using ETModel;
	
	[ETModel.Message(10319)]
	public class MP2C_TableSlotsWL2Info : Google.Protobuf.IMessage, IActorMapResponse 
	{
		public static Google.Protobuf.MessageParser<MP2C_TableSlotsWL2Info> Parser { get { return _parser; } }
		/// <summary>
		/// The factory fetches from MessagePool.Instance instead of calling new, so an object
		/// produced by Parser may be one that was used and recycled before; every MergeFrom below
		/// resets its fields for that reason.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<MP2C_TableSlotsWL2Info> _parser = new Google.Protobuf.MessageParser<MP2C_TableSlotsWL2Info>(() => { return (MP2C_TableSlotsWL2Info) MessagePool.Instance.Fetch(typeof (MP2C_TableSlotsWL2Info)); });
		
		public int RpcId { get; set; }
	
		public int Error { get; set; }
	
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			// CheckNotNull throws ArgumentNullException on null, and together with the
			// empty-string initializer this keeps Message.Length in WriteTo and CalculateSize from
			// ever reading a null string.
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
	
		public long Gold { get; set; }

		public long Bet { get; set; }

		/// <summary>
		/// Writes fields in ascending field-number order and leaves out any field equal to its
		/// default (0 or empty string), so a reader sees a missing field as zero. Each raw tag is
		/// the varint of (field &lt;&lt; 3) | wire type: 8 is field 1 varint and 16 is field 2
		/// varint.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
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
				// Field 90 varint gives tag 720, which takes two varint bytes: 720 & 127 = 80,
				// plus the continuation bit is 208, and 720 >> 7 = 5. In the same way 216, 5 is
				// 728 (field 91) and 226, 5 is 738 (field 92, length-delimited).
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				// A negative Error such as -1 is written by WriteInt32 as a sign-extended ten-byte
				// varint, so CalculateSize counts it as 2 + 10 = 12 bytes.
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// Must add up exactly what WriteTo emits; the order of the additions differs from the
		/// write order, which does not change a sum. Fields 1 and 2 have one-byte tags and fields
		/// 90 to 92 two-byte tags, hence the 1 + and 2 + prefixes. Example: Gold = 300 is one tag
		/// byte plus the varint 0xAC 0x02, so 3 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// ComputeStringSize covers the length prefix plus the UTF-8 bytes, so only the two
				// tag bytes are added here.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (Gold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Bet != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Bet);
			}
			return size;
		}

		/// <summary>
		/// Every field is reset before reading because defaults are never written: without the
		/// reset, a pooled object that last held Gold = 500 would keep 500 when new bytes omit
		/// field 1.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			Gold = 0L;
			Bet = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			// ReadTag returns 0 at the end of the input or of the current length limit, which ends
			// the loop. Case values are whole tags, not field numbers: 720, 728 and 738 are fields
			// 90, 91 and 92.
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 8u:
					{
						Gold = input.ReadInt64();
						continue;
					}
				case 16u:
					{
						Bet = input.ReadInt64();
						continue;					
					}
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 728u:
					Error = input.ReadInt32();
					continue;
				case 738u:
					Message = input.ReadString();
					continue;
				}
				// Only tags that match no case reach here; SkipLastField discards the value
				// according to its wire type, so unknown fields do not stop decoding.
				input.SkipLastField();
			}
		}

	}

	/// <summary>
	/// Sends Bet in field 1 with RpcId at field 90 and ActorId at field 91 (tag 728); the two
	/// request classes further down carry ActorId at field 94 instead, so each class's tags must be
	/// kept as they are on both ends.
	/// </summary>
	[ETModel.Message(10320)]
	public class C2MP_Settle_SlotsWL2 : Google.Protobuf.IMessage, IActorMapMessage
	{
		public static Google.Protobuf.MessageParser<C2MP_Settle_SlotsWL2> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2MP_Settle_SlotsWL2> _parser = new Google.Protobuf.MessageParser<C2MP_Settle_SlotsWL2>(() => { return (C2MP_Settle_SlotsWL2) MessagePool.Instance.Fetch(typeof (C2MP_Settle_SlotsWL2)); });
		
		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public long Bet { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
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
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Bet != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Bet);
			}
			return size;
		}

		/// <summary>
		/// Resets all three fields for the same pooled-reuse reason, then reads only tags 8, 720
		/// and 728.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			Bet = 0L;
			RpcId = 0;
			ActorId = 0L;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 8u:
					{
						Bet = input.ReadInt64();
						continue;
					}
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 728u:
					ActorId = input.ReadInt64();
					continue;
				}
				input.SkipLastField();
			}
		}

	}

	
	/// <summary>
	/// Carries State, the nested Info, TotalGold and IsFreeGame in fields 1 to 4, plus RpcId and
	/// ActorId in fields 90 and 91.
	/// </summary>
	[ETModel.Message(10321)]
	public class MP2C_Settle_SlotsWL2 : Google.Protobuf.IMessage, IActorMessage
	{
		public static Google.Protobuf.MessageParser<MP2C_Settle_SlotsWL2> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MP2C_Settle_SlotsWL2> _parser = new Google.Protobuf.MessageParser<MP2C_Settle_SlotsWL2>(() => { return (MP2C_Settle_SlotsWL2) MessagePool.Instance.Fetch(typeof (MP2C_Settle_SlotsWL2)); });

		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public int State { get; set; }

		/// <summary>
		/// Null means the nested message is absent: WriteTo and CalculateSize then leave field 2
		/// out entirely instead of writing an empty nested message.
		/// </summary>
		private M_Slots_WL2_Info info_;
		public M_Slots_WL2_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public long TotalGold { get; set; }

		public bool IsFreeGame { get; set; }
		

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				// Tag 18 is field 2 with wire type 2; WriteMessage writes the nested size as a
				// varint and then the bytes produced by M_Slots_WL2_Info.WriteTo.
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (TotalGold != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(TotalGold);
			}
			// A true bool is one tag byte plus one value byte, which is why CalculateSize adds a
			// flat 2 here instead of calling a Compute method.
			if (IsFreeGame != false)
			{
				output.WriteRawTag(32);
				output.WriteBool(IsFreeGame);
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
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// ComputeMessageSize already includes the nested length prefix and the nested
				// CalculateSize result; the 1 is the tag byte 18.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
			}
			if (TotalGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (IsFreeGame != false)
			{
				size += 2;
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			State = 0;
			// The previous nested object goes back to MessagePool before the reference is cleared;
			// after this, Info stays null unless tag 18 appears in the input.
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			TotalGold = 0L;
			IsFreeGame = false;
			RpcId = 0;
			ActorId = 0L;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 8u:
					{
						State = input.ReadInt32();
						continue;
					}
				case 18u:
					{
						// The nested object is created with new, not taken from the pool. If field
						// 2 appears more than once, later occurrences decode into the same object,
						// whose MergeFrom resets it first, so the last occurrence wins.
						if (Info == null)
						{
							Info = new M_Slots_WL2_Info();
						}
						// ReadMessage reads the length prefix and limits the input to that many
						// bytes, so the nested MergeFrom's ReadTag returns 0 at the end of the
						// nested message rather than of the outer one.
						input.ReadMessage(Info);
						continue;
					}
				case 24u:
					{
						TotalGold = input.ReadInt64();
						continue;
					}
				case 32u:
					{
						IsFreeGame = input.ReadBool();
						continue;						
					}
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 728u:
					ActorId = input.ReadInt64();
					continue;
				}
				input.SkipLastField();
			}
		}

	}
	
	
	/// <summary>
	/// Sends SelectItem in field 1 with RpcId at field 90 and ActorId at field 94.
	/// </summary>
	[ETModel.Message(10322)]
	public class C2MP_FreeGame_Select_SlotsWL2 : Google.Protobuf.IMessage, IActorMapRequest
	{
		public static Google.Protobuf.MessageParser<C2MP_FreeGame_Select_SlotsWL2> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2MP_FreeGame_Select_SlotsWL2> _parser = new Google.Protobuf.MessageParser<C2MP_FreeGame_Select_SlotsWL2>(() => { return (C2MP_FreeGame_Select_SlotsWL2) MessagePool.Instance.Fetch(typeof (C2MP_FreeGame_Select_SlotsWL2)); });
		
		public int RpcId { get; set; }

		public long ActorId { get; set; }
		
		public int SelectItem { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (SelectItem != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(SelectItem);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				// 240, 5 encodes tag 752: 752 & 127 = 112, plus 128 is 240, and 752 >> 7 = 5; 752
				// is field 94 with wire type varint, matched by case 752 in MergeFrom.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (SelectItem != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SelectItem);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			SelectItem = 0;
			RpcId = 0;
			ActorId = 0L;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 8u:
					{
						SelectItem = input.ReadInt32();
						continue;
					}
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 752u:
					ActorId = input.ReadInt64();
					continue;
				}
				input.SkipLastField();
			}
		}

	}

	
	/// <summary>
	/// Returns State and SelectItem in fields 1 and 2 and uses the same RpcId, Error and Message
	/// layout at fields 90 to 92 as MP2C_TableSlotsWL2Info.
	/// </summary>
	[ETModel.Message(10323)]
	public class MP2C_FreeGame_Select_SlotsWL2 : Google.Protobuf.IMessage, IActorMapResponse
	{
		public static Google.Protobuf.MessageParser<MP2C_FreeGame_Select_SlotsWL2> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MP2C_FreeGame_Select_SlotsWL2> _parser = new Google.Protobuf.MessageParser<MP2C_FreeGame_Select_SlotsWL2>(() => { return (MP2C_FreeGame_Select_SlotsWL2) MessagePool.Instance.Fetch(typeof (MP2C_FreeGame_Select_SlotsWL2)); });
		
		public int RpcId { get; set; }

		public int Error { get; set; }
		
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int State { get; set; }

		public int SelectItem { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (SelectItem != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(SelectItem);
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
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			if (SelectItem != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SelectItem);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			State = 0;
			SelectItem = 0;
			RpcId = 0;
			Error = 0;
			// Resetting to the empty string, not null, passes the CheckNotNull in the setter.
			Message = "";
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 8u:
					{
						State = input.ReadInt32();
						continue;
					}
				case 16u:
					{
						SelectItem = input.ReadInt32();
						continue;
					}
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 728u:
					Error = input.ReadInt32();
					continue;
				case 738u:
					Message = input.ReadString();
					continue;
				}
				input.SkipLastField();
			}
		}

	}
	
	
	
	/// <summary>
	/// Carries no payload of its own, only RpcId at field 90 and ActorId at field 94. With both
	/// zero, CalculateSize returns 0 and WriteTo writes nothing, and decoding zero bytes leaves
	/// both at 0.
	/// </summary>
	[ETModel.Message(10324)]
	public class C2MP_FreeGame_SlotsWL2 : Google.Protobuf.IMessage, IActorMapRequest
	{
		public static Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsWL2> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsWL2> _parser = new Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsWL2>(() => { return (C2MP_FreeGame_SlotsWL2) MessagePool.Instance.Fetch(typeof (C2MP_FreeGame_SlotsWL2)); });
		
		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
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
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			RpcId = 0;
			ActorId = 0L;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 752u:
					ActorId = input.ReadInt64();
					continue;
				}
				input.SkipLastField();
			}
		}

	}

	
	/// <summary>
	/// Carries State, the nested FreeGame, RemainingCount, TotalGold and AwardNoticeId in fields 1
	/// to 5 with the response fields at 90 to 92; its nested-message handling matches
	/// MP2C_Settle_SlotsWL2.
	/// </summary>
	[ETModel.Message(10325)]
	public class MP2C_FreeGame_SlotsWL2 : Google.Protobuf.IMessage, IActorMapResponse
	{
		public static Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsWL2> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsWL2> _parser = new Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsWL2>(() => { return (MP2C_FreeGame_SlotsWL2) MessagePool.Instance.Fetch(typeof (MP2C_FreeGame_SlotsWL2)); });
		
		public int RpcId { get; set; }

		public int Error { get; set; }
		
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int State { get; set; }
		
		private M_Slots_WL2_Info freeGame_;
		public M_Slots_WL2_Info FreeGame
		{
			get { return freeGame_; }
			set { freeGame_ = value; }
		}

		public int RemainingCount { get; set; }
		
		public long TotalGold { get; set; }
		
		public long AwardNoticeId { get; set; }
		

		/// <summary>
		/// Fields 1 to 5 are written in order, then 90 to 92, each skipped at its default; for
		/// example a response whose only non-default value is Error = 3 serializes to three bytes:
		/// 216, 5, 3.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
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
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			// Tests the FreeGame property where WriteTo tests freeGame_; both read the same field,
			// so the size and the written bytes agree.
			if (FreeGame != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			State = 0;
			// The old nested object is returned to the pool and cleared, exactly as in
			// MP2C_Settle_SlotsWL2.MergeFrom.
			if (freeGame_ != null)
			{
				MessagePool.Instance.Recycle(freeGame_);
			}
			freeGame_ = null;
			RemainingCount = 0;
			TotalGold = 0L;
			AwardNoticeId = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				case 8u:
					{
						State = input.ReadInt32();
						continue;
					}
				case 18u:
					{
						if (FreeGame == null)
						{
							FreeGame = new M_Slots_WL2_Info();
						}
						input.ReadMessage(FreeGame);
						continue;
					}
				case 24u:
					{
						RemainingCount = input.ReadInt32();
						continue;
					}
				case 32u:
					{
						TotalGold = input.ReadInt64();
						continue;
					}
				case 40u:
					{
						AwardNoticeId = input.ReadInt64();
						continue;
					}
				case 720u:
					RpcId = input.ReadInt32();
					continue;
				case 728u:
					Error = input.ReadInt32();
					continue;
				case 738u:
					Message = input.ReadString();
					continue;
				}
				input.SkipLastField();
			}
		}

	}
	

	/// <summary>
	/// Nested record with a repeated int Result in field 1 plus Multiple, Gold, DragonOdds, JPType
	/// and RedPacketGold in fields 2 to 6. It is decoded from inside the outer messages'
	/// ReadMessage, so its loop ends at the nested length limit.
	/// </summary>
	[ETModel.Message(10326)]
	public class M_Slots_WL2_Info : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<M_Slots_WL2_Info> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<M_Slots_WL2_Info> _parser = new Google.Protobuf.MessageParser<M_Slots_WL2_Info>(() => { return (M_Slots_WL2_Info) MessagePool.Instance.Fetch(typeof (M_Slots_WL2_Info)); });
		/// <summary>
		/// The codec is built for tag 10, field 1 with wire type 2, so Result is written packed:
		/// one tag, one total length, then every value as a varint back to back.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_result_codec = Google.Protobuf.FieldCodec.ForInt32(10);

		private Google.Protobuf.Collections.RepeatedField<int> result_ = new Google.Protobuf.Collections.RepeatedField<int>();

		public Google.Protobuf.Collections.RepeatedField<int> Result
		{
			get { return result_; }
			set { result_ = value; }
		}

		public int Multiple { get; set; }
		
		public long Gold { get; set; }
		
		public int DragonOdds { get; set; }
		
		public int JPType { get; set; }
		
		public long RedPacketGold { get; set; }
		

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// An empty list writes nothing here and adds 0 in CalculateSize. Example: Result = {3,
			// 200} is tag 10, length 3, then 0x03 and 0xC8 0x01, for 5 bytes.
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
			if (DragonOdds != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(DragonOdds);
			}
			if (JPType != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(JPType);
			}
			if (RedPacketGold != 0L)
			{
				output.WriteRawTag(48);
				output.WriteInt64(RedPacketGold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			size += result_.CalculateSize(_repeated_result_codec);
			if (Multiple != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (Gold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (DragonOdds != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(DragonOdds);
			}
			if (JPType != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(JPType);
			}
			if (RedPacketGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RedPacketGold);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Clear empties the existing list in place instead of allocating a new one, and the
			// scalar fields are zeroed for the same pooled-reuse reason as in the outer messages.
			result_.Clear();
			Multiple = 0;
			Gold = 0L;
			DragonOdds = 0;
			JPType = 0;
			RedPacketGold = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
				// Both the unpacked tag 8 and the packed tag 10 are accepted; AddEntriesFrom reads
				// the format from the tag and appends, so values arriving in several runs are
				// concatenated in order.
				case 8u:
				case 10u:
					result_.AddEntriesFrom(input, _repeated_result_codec);
					continue;
				case 16u:
					Multiple = input.ReadInt32();
					continue;
				case 24u:
					Gold = input.ReadInt64();
					continue;
				case 32u:
					DragonOdds = input.ReadInt32();
					continue;
				case 40u:
					JPType = input.ReadInt32();
					continue;
				case 48u:
					RedPacketGold = input.ReadInt64();
					continue;
				}
				input.SkipLastField();
			}
		}

	}
}
