/*
 * Converts eight message classes to and from the protobuf wire format through Google.Protobuf's
 * coded streams, and tags each class with its own ushort number from 10374 to 10381. Every class
 * keeps its values in private backing fields. WriteTo, CalculateSize and MergeFrom must handle the
 * same set of tags, so a field added to one of them has to be added to all three. Payload fields
 * use small field numbers with one-byte tags, while RpcId, Error, Message and ActorId sit at
 * fields 90, 91, 92 and 94 with two-byte tags. Each Parser obtains instances from
 * MessagePool.Instance.Fetch, and MergeFrom resets every field before it reads.
 */
namespace ETHotfix
{
	/// <summary>
	/// Response with RpcId, Error and Message plus five payload values: two int32 fields (1, 2) and
	/// three int64 fields (3, 4, 5). Every field is a scalar or a string, so an instance holding
	/// only defaults serializes to zero bytes.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10374)]
	public class MP2C_FreeGame_SlotsPanda_Immediate: Google.Protobuf.IMessage, IActorMapResponse {		public static Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsPanda_Immediate> Parser { get { return _parser; } }

		/// <summary>
		/// Correlation number at field 90. Zero is the default and is left off the wire, so a
		/// reader sees an absent RpcId as 0.
		/// </summary>
		private int rpcId_;

		private int error_;

		/// <summary>
		/// Starts as the empty string rather than null, so WriteTo and CalculateSize can read
		/// Message.Length directly. The Message setter keeps it non-null afterwards.
		/// </summary>
		private string message_ = "";
		/// <summary>
		/// Field 1, int32. Negative values are legal but cost ten bytes on the wire, because
		/// protobuf sign-extends an int32 to 64 bits before varint encoding.
		/// </summary>
		private int state_;
		private int remainingCount_;
		/// <summary>
		/// Fields 3 to 5 are int64 and go through WriteInt64 and ComputeInt64Size. A value such as
		/// 300 takes two varint bytes, 172 and 2.
		/// </summary>
		private long gold_;
		private long totalGold_;
		private long awardNoticeId_;
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		/// <summary>
		/// Field 91. Zero is omitted, so a message with no Error tag reads back as Error 0.
		/// </summary>
		public int Error
                {
			get
                        {				
			return error_;
                        }
			set
                        {				
			error_ = value;
                        }
                
		}

		public string Message
                {
			get
                        {				
			return message_;
                        }
			set
                        {				
			// CheckNotNull throws ArgumentNullException for null, which keeps message_ usable in
			// WriteTo. Assign the empty string to clear it instead.
			message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public int State
                {
			get
                        {				
			return state_;
                        }
			set
                        {				
			state_ = value;
                        }
                
		}

		public int RemainingCount
                {
			get
                        {				
			return remainingCount_;
                        }
			set
                        {				
			remainingCount_ = value;
                        }
                
		}

		public long Gold
                {
			get
                        {				
			return gold_;
                        }
			set
                        {				
			gold_ = value;
                        }
                
		}

		public long TotalGold
                {
			get
                        {				
			return totalGold_;
                        }
			set
                        {				
			totalGold_ = value;
                        }
                
		}

		public long AwardNoticeId
                {
			get
                        {				
			return awardNoticeId_;
                        }
			set
                        {				
			awardNoticeId_ = value;
                        }
                
		}

		/// <summary>
		/// Writes fields in ascending field-number order, each as a tag followed by its value. Any
		/// field holding its default (0 or the empty string) is skipped.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			// Skipping zero loses nothing, because MergeFrom resets State to 0 before reading and
			// an absent tag leaves it there.
			if (State != 0)
                        {
				// Tag 8 is (field 1 << 3) | wire type 0 (varint). Likewise 16, 24, 32 and 40 below
				// are fields 2 to 5, all varints.
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}

			if (RemainingCount != 0)
                        {
				output.WriteRawTag(16);
				output.WriteInt32(RemainingCount);
			}

			if (Gold != 0)
                        {
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}

			if (TotalGold != 0)
                        {
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}

			if (AwardNoticeId != 0)
                        {
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
			}

			if (RpcId != 0)
                        {
				// Field 90 as a varint gives tag 720, which needs two varint bytes. 720 & 0x7F =
				// 80, and setting the continuation bit gives 208; 720 >> 7 = 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (Error != 0)
                        {
				// Tag 728 is field 91 with wire type 0, encoded as 216, 5.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}

			if (Message.Length != 0)
                        {
				// Tag 738 is field 92 with wire type 2 (length-delimited), encoded as 226, 5.
				// WriteString then emits the UTF-8 byte length as a varint, followed by the bytes.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// Returns the byte count WriteTo produces. It sums the same conditions in a different
		/// order, which does not matter because addition commutes. Example: State = 3 and RpcId = 1
		/// give (1 + 1) + (2 + 1) = 5 bytes, which are 8, 3, 208, 5, 1.
		/// </summary>
		public int CalculateSize()
                {			
		 	int size = 0;			
		 	if (RpcId != 0)
                        {
		 		// The constant 2 is the tag length for fields 90 and up, while fields 1 to 15
		 		// below add 1. Changing a tag in WriteTo without changing this constant makes the
		 		// count disagree with the bytes written.
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}

		 	if (Error != 0)
                        {
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}

		 	if (Message.Length != 0)
                        {
		 		// ComputeStringSize already includes the length prefix. For example, Message =
		 		// "ok" counts 2 + (1 + 2) = 5 bytes.
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}

		 	if (State != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}

		 	if (RemainingCount != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainingCount);
			}

		 	if (Gold != 0)
                        {
		 		// Gold = 300 adds 1 + 2 = 3 bytes, and a negative Gold adds 1 + 10.
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}

		 	if (TotalGold != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
			}

		 	if (AwardNoticeId != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}

		 	return size;
		 }

		/// <summary>
		/// Despite its name this does not merge. It first resets every field to its default and
		/// then overwrites from the input, so the result depends only on the bytes read. If a tag
		/// appears twice, the later value wins.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			State = 0;
			RemainingCount = 0;
			Gold = 0;
			TotalGold = 0;
			AwardNoticeId = 0;
			 			// These reset through the backing fields, while the payload fields above
			 			// go through the setters. For ints the effect is the same, and message_ =
			 			// "" still meets the setter's non-null rule.
			 			rpcId_ = 0;
			 			error_ = 0;
			 			message_ = "";
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. An empty input
			// therefore leaves every field at its default.
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					// Each case value must equal the full tag WriteTo writes (the field number
					// shifted left by 3, plus the wire type), not the bare field number.
					case 8:
                                        {
					State = input.ReadInt32();
					break;
                                        }
					case 16:
                                        {
					RemainingCount = input.ReadInt32();
					break;
                                        }
					case 24:
                                        {
					Gold = input.ReadInt64();
					break;
                                        }
					case 32:
                                        {
					TotalGold = input.ReadInt64();
					break;
                                        }
					case 40:
                                        {
					AwardNoticeId = input.ReadInt64();
					break;
                                        }
					
					// 720 is the decoded value of the two raw bytes 208, 5 written for RpcId.
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 728:
                                        {
						Error = input.ReadInt32();
						break;
                                        }
					
					case 738:
                                        {
						Message = input.ReadString();
						break;
                                        }
					// SkipLastField skips any unlisted tag whole, using its wire type, so input
					// carrying fields this class doesn't define still parses.
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		/// <summary>
		/// The factory asks MessagePool for an instance instead of calling new, and casts the
		/// result to this class. The resets at the top of MergeFrom make sure nothing already held
		/// by the fetched object survives a parse.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsPanda_Immediate> _parser = new Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsPanda_Immediate>(() => (MP2C_FreeGame_SlotsPanda_Immediate)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsPanda_Immediate)));
	}

	/// <summary>
	/// Request carrying only RpcId and ActorId. Both have high field numbers, so each value present
	/// costs a two-byte tag.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10375)]
	public class C2MH_AccountVerifyInfo_Request: Google.Protobuf.IMessage, IActorRequest {		public static Google.Protobuf.MessageParser<C2MH_AccountVerifyInfo_Request> Parser { get { return _parser; } }

		private int rpcId_;

		/// <summary>
		/// Field 94, int64. Zero is omitted on the wire.
		/// </summary>
		private long actorId_;
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public long ActorId
                {
			get
                        {				
			return actorId_;
                        }
			set
                        {				
			actorId_ = value;
                        }
                
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			if (RpcId != 0)
                        {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (ActorId != 0)
                        {
				// Tag 752 is field 94 with wire type 0. 752 & 0x7F = 112, and adding the
				// continuation bit gives 240; 752 >> 7 = 5.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Example: RpcId = 7 and ActorId = 1000 give (2 + 1) + (2 + 2) = 7 bytes.
		/// </summary>
		public int CalculateSize()
                {			
		 	int size = 0;			
		 	if (RpcId != 0)
                        {
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}

		 	if (ActorId != 0)
                        {
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}

		 	return size;
		 }

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			 			// Both fields are cleared before reading, so a missing tag reads back as
			 			// 0.
			 			rpcId_ = 0;
			 			actorId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					// 752 matches the two raw bytes 240, 5 written for ActorId.
					case 752:
                                        {
						ActorId = input.ReadInt64();
						break;
                                        }
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		private static readonly Google.Protobuf.MessageParser<C2MH_AccountVerifyInfo_Request> _parser = new Google.Protobuf.MessageParser<C2MH_AccountVerifyInfo_Request>(() => (C2MH_AccountVerifyInfo_Request)MessagePool.Instance.Fetch(typeof(C2MH_AccountVerifyInfo_Request)));
	}

	/// <summary>
	/// Response with State at field 1 and a repeated int32 list, Type, at field 2, alongside RpcId,
	/// Error and Message.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10376)]
	public class MH2C_AccountVerifyInfo_Request: Google.Protobuf.IMessage, IActorResponse {		public static Google.Protobuf.MessageParser<MH2C_AccountVerifyInfo_Request> Parser { get { return _parser; } }

		private int rpcId_;

		private int error_;

		private string message_ = "";
		private int state_;

		/// <summary>
		/// The codec's tag 18 is field 2 with wire type 2, so the list is written packed: one tag,
		/// one byte length, then each value as a varint.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_type_codec
		    = Google.Protobuf.FieldCodec.ForInt32(18);

		/// <summary>
		/// Created when the object is built, so WriteTo, CalculateSize and MergeFrom use it without
		/// a null check.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<int> type_ = new Google.Protobuf.Collections.RepeatedField<int>();
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public int Error
                {
			get
                        {				
			return error_;
                        }
			set
                        {				
			error_ = value;
                        }
                
		}

		public string Message
                {
			get
                        {				
			return message_;
                        }
			set
                        {				
			message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public int State
                {
			get
                        {				
			return state_;
                        }
			set
                        {				
			state_ = value;
                        }
                
		}

		/// <summary>
		/// The setter stores the given list object itself rather than copying its entries into
		/// type_.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<int> Type
                {
			get
                        {				
			return type_;
                        }
			set
                        {				
			type_ = value;
                        }
                
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			if (State != 0)
                        {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}

			// Writes nothing for an empty list. For Type = [1, 300] it writes 18, 3, 1, 172, 2:
			// the tag, the byte length 3, then the two varints.
			type_.WriteTo(output, _repeated_type_codec);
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

		 // Counts the tag, the length prefix and the packed values together. That is 5 bytes for
		 // [1, 300] and 0 for an empty list, so no condition is needed.
		 size += type_.CalculateSize(_repeated_type_codec);
		 	return size;
		 }

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			State = 0;
			// Clear is required because AddEntriesFrom appends. Without it, a second MergeFrom on
			// the same object would add onto the old entries.
			type_.Clear();
			 			rpcId_ = 0;
			 			error_ = 0;
			 			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					case 8:
                                        {
					State = input.ReadInt32();
					break;
                                        }
					// Both tags fill the same list. 16 is one unpacked varint element and 18 is a
					// packed run, so input in either form is accepted, and entries are appended in
					// stream order.
					case 16:
					case 18:
                                        {
					type_.AddEntriesFrom(input, _repeated_type_codec);
					break;
                                        }
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 728:
                                        {
						Error = input.ReadInt32();
						break;
                                        }
					
					case 738:
                                        {
						Message = input.ReadString();
						break;
                                        }
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		private static readonly Google.Protobuf.MessageParser<MH2C_AccountVerifyInfo_Request> _parser = new Google.Protobuf.MessageParser<MH2C_AccountVerifyInfo_Request>(() => (MH2C_AccountVerifyInfo_Request)MessagePool.Instance.Fetch(typeof(MH2C_AccountVerifyInfo_Request)));
	}

	/// <summary>
	/// Request with a string at field 1, then int32 and string pairs at fields 2 to 5, plus RpcId
	/// and ActorId at fields 90 and 94.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10377)]
	public class C2MH_Reset_Pwd_GiveGift: Google.Protobuf.IMessage, IActorRequest {		public static Google.Protobuf.MessageParser<C2MH_Reset_Pwd_GiveGift> Parser { get { return _parser; } }

		private int rpcId_;

		private long actorId_;

		/// <summary>
		/// The string fields start empty and their setters reject null, so the Length checks in
		/// WriteTo and CalculateSize never meet null.
		/// </summary>
		private string pwd_ = "";
		private int type1_;

		private string info1_ = "";
		private int type2_;

		private string info2_ = "";
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public long ActorId
                {
			get
                        {				
			return actorId_;
                        }
			set
                        {				
			actorId_ = value;
                        }
                
		}

		public string Pwd
                {
			get
                        {				
			return pwd_;
                        }
			set
                        {				
			pwd_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public int Type1
                {
			get
                        {				
			return type1_;
                        }
			set
                        {				
			type1_ = value;
                        }
                
		}

		public string Info1
                {
			get
                        {				
			return info1_;
                        }
			set
                        {				
			info1_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public int Type2
                {
			get
                        {				
			return type2_;
                        }
			set
                        {				
			type2_ = value;
                        }
                
		}

		public string Info2
                {
			get
                        {				
			return info2_;
                        }
			set
                        {				
			info2_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			if (Pwd.Length != 0)
                        {
				// Tag 10 is field 1 with wire type 2 (length-delimited). 26 and 42 below are
				// fields 3 and 5 in the same form, while 16 and 32 are fields 2 and 4 as varints.
				output.WriteRawTag(10);
				output.WriteString(Pwd);
			}

			if (Type1 != 0)
                        {
				output.WriteRawTag(16);
				output.WriteInt32(Type1);
			}

			if (Info1.Length != 0)
                        {
				output.WriteRawTag(26);
				output.WriteString(Info1);
			}

			if (Type2 != 0)
                        {
				output.WriteRawTag(32);
				output.WriteInt32(Type2);
			}

			if (Info2.Length != 0)
                        {
				output.WriteRawTag(42);
				output.WriteString(Info2);
			}

			if (RpcId != 0)
                        {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (ActorId != 0)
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

		 	if (ActorId != 0)
                        {
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}

		 	if (Pwd.Length != 0)
                        {
		 		// A six-character ASCII Pwd counts 1 tag byte + 1 length byte + 6 content bytes =
		 		// 8. Non-ASCII characters count by their UTF-8 byte length, not by string length.
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Pwd);
			}

		 	if (Type1 != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type1);
			}

		 	if (Info1.Length != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Info1);
			}

		 	if (Type2 != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type2);
			}

		 	if (Info2.Length != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Info2);
			}

		 	return size;
		 }

		/// <summary>
		/// All seven fields are reset through their backing fields, bypassing the setters. The
		/// string fields get "", so the non-null rule still holds.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			 			rpcId_ = 0;
			 			actorId_ = 0;
			 			pwd_ = "";
			 			type1_ = 0;
			 			info1_ = "";
			 			type2_ = 0;
			 			info2_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					// An empty Pwd is never written, so it reads back as the "" set above. A
					// reader cannot tell an empty string from an absent one.
					case 10:
                                        {
					Pwd = input.ReadString();
					break;
                                        }
					case 16:
                                        {
					Type1 = input.ReadInt32();
					break;
                                        }
					case 26:
                                        {
					Info1 = input.ReadString();
					break;
                                        }
					case 32:
                                        {
					Type2 = input.ReadInt32();
					break;
                                        }
					case 42:
                                        {
					Info2 = input.ReadString();
					break;
                                        }
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 752:
                                        {
						ActorId = input.ReadInt64();
						break;
                                        }
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		private static readonly Google.Protobuf.MessageParser<C2MH_Reset_Pwd_GiveGift> _parser = new Google.Protobuf.MessageParser<C2MH_Reset_Pwd_GiveGift>(() => (C2MH_Reset_Pwd_GiveGift)MessagePool.Instance.Fetch(typeof(C2MH_Reset_Pwd_GiveGift)));
	}

	/// <summary>
	/// Response with one int32 State at field 1 besides RpcId, Error and Message, the same layout
	/// as the response numbered 10380.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10378)]
	public class MH2C_Reset_Pwd_GiveGift: Google.Protobuf.IMessage, IActorResponse {		public static Google.Protobuf.MessageParser<MH2C_Reset_Pwd_GiveGift> Parser { get { return _parser; } }

		private int rpcId_;

		private int error_;

		private string message_ = "";
		private int state_;
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public int Error
                {
			get
                        {				
			return error_;
                        }
			set
                        {				
			error_ = value;
                        }
                
		}

		public string Message
                {
			get
                        {				
			return message_;
                        }
			set
                        {				
			message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public int State
                {
			get
                        {				
			return state_;
                        }
			set
                        {				
			state_ = value;
                        }
                
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			// Writing field 1 before fields 90 to 92 keeps ascending field order, though MergeFrom
			// accepts the tags in any order.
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

		/// <summary>
		/// Example: State = 1, Error = 2 and an empty Message give (1 + 1) + (2 + 1) = 5 bytes.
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
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}

		 	if (State != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}

		 	return size;
		 }

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			// State is reset through its setter and the rest through backing fields. All four hold
			// their defaults before the loop starts.
			State = 0;
			 			rpcId_ = 0;
			 			error_ = 0;
			 			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					case 8:
                                        {
					State = input.ReadInt32();
					break;
                                        }
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 728:
                                        {
						Error = input.ReadInt32();
						break;
                                        }
					
					case 738:
                                        {
						Message = input.ReadString();
						break;
                                        }
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		private static readonly Google.Protobuf.MessageParser<MH2C_Reset_Pwd_GiveGift> _parser = new Google.Protobuf.MessageParser<MH2C_Reset_Pwd_GiveGift>(() => (MH2C_Reset_Pwd_GiveGift)MessagePool.Instance.Fetch(typeof(MH2C_Reset_Pwd_GiveGift)));
	}

	/// <summary>
	/// Request whose payload is an int64 at field 1, a packed repeated int32 at field 2 and a
	/// string at field 3, plus RpcId and ActorId.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10379)]
	public class C2MH_Report_Player: Google.Protobuf.IMessage, IActorRequest {		public static Google.Protobuf.MessageParser<C2MH_Report_Player> Parser { get { return _parser; } }

		private int rpcId_;

		private long actorId_;

		/// <summary>
		/// Field 1 is an int64 here. Tag 8 is therefore written with WriteInt64 and read with
		/// ReadInt64, unlike the int32 State that uses the same tag in the response classes.
		/// </summary>
		private long accountId_;

		/// <summary>
		/// Uses the same tag 18 as the list codec in the response numbered 10376, so field 2 is
		/// written packed here too.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_type_codec
		    = Google.Protobuf.FieldCodec.ForInt32(18);

		private Google.Protobuf.Collections.RepeatedField<int> type_ = new Google.Protobuf.Collections.RepeatedField<int>();

		private string description_ = "";
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public long ActorId
                {
			get
                        {				
			return actorId_;
                        }
			set
                        {				
			actorId_ = value;
                        }
                
		}

		public long AccountId
                {
			get
                        {				
			return accountId_;
                        }
			set
                        {				
			accountId_ = value;
                        }
                
		}

		public Google.Protobuf.Collections.RepeatedField<int> Type
                {
			get
                        {				
			return type_;
                        }
			set
                        {				
			type_ = value;
                        }
                
		}

		public string Description
                {
			get
                        {				
			return description_;
                        }
			set
                        {				
			description_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			if (AccountId != 0)
                        {
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}

			// The list is written between fields 1 and 3 to keep ascending field order. An empty
			// list emits nothing.
			type_.WriteTo(output, _repeated_type_codec);
			if (Description.Length != 0)
                        {
				output.WriteRawTag(26);
				output.WriteString(Description);
			}

			if (RpcId != 0)
                        {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (ActorId != 0)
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

		 	if (ActorId != 0)
                        {
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}

		 	if (AccountId != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
			}

		 // Added without a condition because an empty RepeatedField reports size 0 by itself.
		 size += type_.CalculateSize(_repeated_type_codec);
		 	if (Description.Length != 0)
                        {
		 		size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Description);
			}

		 	return size;
		 }

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			// AccountId goes through its setter and description_ through its field. Either way
			// every value is at its default before reading.
			AccountId = 0;
			type_.Clear();
			description_ = "";
			 			rpcId_ = 0;
			 			actorId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					case 8:
                                        {
					AccountId = input.ReadInt64();
					break;
                                        }
					// Case 16 reads one element written unpacked and case 18 reads a packed run.
					// Both append to type_, which was cleared above.
					case 16:
					case 18:
                                        {
					type_.AddEntriesFrom(input, _repeated_type_codec);
					break;
                                        }
					// An empty Description never arrives as a tag from WriteTo, which skips empty
					// strings, so it reads back as the "" set above.
					case 26:
                                        {
					Description = input.ReadString();
					break;
                                        }
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 752:
                                        {
						ActorId = input.ReadInt64();
						break;
                                        }
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		private static readonly Google.Protobuf.MessageParser<C2MH_Report_Player> _parser = new Google.Protobuf.MessageParser<C2MH_Report_Player>(() => (C2MH_Report_Player)MessagePool.Instance.Fetch(typeof(C2MH_Report_Player)));
	}

	/// <summary>
	/// Response laid out like the one numbered 10378: State at field 1, then RpcId, Error and
	/// Message at fields 90, 91 and 92.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10380)]
	public class MH2C_Report_Player: Google.Protobuf.IMessage, IActorResponse {		public static Google.Protobuf.MessageParser<MH2C_Report_Player> Parser { get { return _parser; } }

		private int rpcId_;

		private int error_;

		private string message_ = "";
		private int state_;
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public int Error
                {
			get
                        {				
			return error_;
                        }
			set
                        {				
			error_ = value;
                        }
                
		}

		public string Message
                {
			get
                        {				
			return message_;
                        }
			set
                        {				
			message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                        }
                
		}

		public int State
                {
			get
                        {				
			return state_;
                        }
			set
                        {				
			state_ = value;
                        }
                
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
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

			// Message is only length-checked here, relying on the setter's CheckNotNull to rule
			// out null.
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

		 	// With every field at its default this returns 0, matching a WriteTo that writes
		 	// nothing.
		 	return size;
		 }

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			// Every field is cleared first, so a message lacking the State tag reads back as State
			// 0.
			State = 0;
			 			rpcId_ = 0;
			 			error_ = 0;
			 			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					case 8:
                                        {
					State = input.ReadInt32();
					break;
                                        }
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 728:
                                        {
						Error = input.ReadInt32();
						break;
                                        }
					
					case 738:
                                        {
						Message = input.ReadString();
						break;
                                        }
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		private static readonly Google.Protobuf.MessageParser<MH2C_Report_Player> _parser = new Google.Protobuf.MessageParser<MH2C_Report_Player>(() => (MH2C_Report_Player)MessagePool.Instance.Fetch(typeof(MH2C_Report_Player)));
	}

	/// <summary>
	/// Request carrying only RpcId and ActorId, with the same wire layout as the request numbered
	/// 10375, but implementing IActorMapRequest instead of IActorRequest.
	/// </summary>
	[ETModel.MessageAttribute((ushort)10381)]
	public class C2MP_FreeGame_Slots_Reconnect: Google.Protobuf.IMessage, IActorMapRequest {		public static Google.Protobuf.MessageParser<C2MP_FreeGame_Slots_Reconnect> Parser { get { return _parser; } }

		private int rpcId_;

		private long actorId_;
		public int RpcId
                {
			get
                        {				
			return rpcId_;
                        }
			set
                        {				
			rpcId_ = value;
                        }
                
		}

		public long ActorId
                {
			get
                        {				
			return actorId_;
                        }
			set
                        {				
			actorId_ = value;
                        }
                
		}

		/// <summary>
		/// Both values use two-byte tags. With both at zero the message encodes as zero bytes.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
                {
			if (RpcId != 0)
                        {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (ActorId != 0)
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

		 	if (ActorId != 0)
                        {
		 		size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}

		 	return size;
		 }

		/// <summary>
		/// An empty input yields RpcId = 0 and ActorId = 0, because both are cleared before the
		/// loop.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
                {
			 			rpcId_ = 0;
			 			actorId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
                        {
			switch(tag) {
					
					case 720:
                                        {
						RpcId = input.ReadInt32();
						break;
                                        }
					
					case 752:
                                        {
						ActorId = input.ReadInt64();
						break;
                                        }
					// Any other tag, including payload fields this class does not have, is skipped
					// rather than failing the parse.
					default:
                                        {
						input.SkipLastField();
						break;
                                        }
				}

			}
		}

		/// <summary>
		/// Built through MessagePool like the other parsers. The resets at the top of MergeFrom
		/// keep any ActorId already held by the fetched object out of the parsed result.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2MP_FreeGame_Slots_Reconnect> _parser = new Google.Protobuf.MessageParser<C2MP_FreeGame_Slots_Reconnect>(() => (C2MP_FreeGame_Slots_Reconnect)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_Slots_Reconnect)));
	}
}
