/*
 * Eight protobuf message classes, each encoding its fields by hand. WriteTo emits every
 * non-default field with a precomputed wire tag, and CalculateSize returns the byte count WriteTo
 * will produce. MergeFrom first resets every field, then reads tags until the input ends and skips
 * any it does not know. Instances come through each class's static Parser from MessagePool, and
 * MergeFrom hands discarded nested messages back to that pool, so a reused object carries nothing
 * over from its last read. Fields 90 to 94 carry the RPC id, error code, message text and actor
 * id; lower field numbers hold each message's own payload.
 */
using Google.Protobuf.Collections;
using UnityEngine;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10030)]
	public partial class M2C_TableFishObjects : Google.Protobuf.IMessage, IActorMapResponse
	{
		/// <summary>
		/// Field 90, varint. A value of 0 is never written, so a reader cannot tell zero from
		/// absent.
		/// </summary>
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		/// <summary>
		/// Field 91, varint; a value of 0 is omitted on write in the same way as RpcId.
		/// </summary>
		private int error_;

		public int Error
		{
			get{ return error_; }
			set
			{
				error_ = value;
			}
		}

		/// <summary>
		/// Field 92, length-delimited. It starts as an empty string rather than null because
		/// WriteTo and CalculateSize read Message.Length without a null check.
		/// </summary>
		private string message_ = "";

		public string Message
		{
			get{ return message_; }
			set
			{
				// CheckNotNull throws ArgumentNullException on null, which keeps the non-null
				// state that the Length tests depend on.
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// Field 2. MergeFrom recycles and clears the elements but keeps this list object.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<DeskFishRole> players_ = new Google.Protobuf.Collections.RepeatedField<DeskFishRole>();

		public Google.Protobuf.Collections.RepeatedField<DeskFishRole> Players
		{
			get{ return players_; }
			set
			{
				players_= value;
			}
		}

		/// <summary>
		/// Field 3, repeated nested message, pooled and cleared like Players.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<M_FishLine> lines_ = new Google.Protobuf.Collections.RepeatedField<M_FishLine>();

		public Google.Protobuf.Collections.RepeatedField<M_FishLine> Lines
		{
			get{ return lines_; }
			set
			{
				lines_= value;
			}
		}

		/// <summary>
		/// Field 4, repeated nested message, pooled and cleared like Players.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<M_Bullet> bullets_ = new Google.Protobuf.Collections.RepeatedField<M_Bullet>();

		public Google.Protobuf.Collections.RepeatedField<M_Bullet> Bullets
		{
			get{ return bullets_; }
			set
			{
				bullets_= value;
			}
		}

		/// <summary>
		/// Field 5, a single nested message; null means absent, and nothing is written for it.
		/// </summary>
		private TableSetting setting_;

		public TableSetting Setting
		{
			get{ return setting_; }
			set
			{
				setting_ = value;
			}
		}

		/// <summary>
		/// Field 6, repeated nested message, pooled and cleared like Players.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<M_LittleGameMsg> games_ = new Google.Protobuf.Collections.RepeatedField<M_LittleGameMsg>();

		public Google.Protobuf.Collections.RepeatedField<M_LittleGameMsg> Games
		{
			get{ return games_; }
			set
			{
				games_= value;
			}
		}

		public static Google.Protobuf.MessageParser<M2C_TableFishObjects> Parser { get { return _parser; } }

		/// <summary>
		/// Each parse through Parser starts from an instance returned by
		/// MessagePool.Instance.Fetch, so MergeFrom must wipe every field before reading.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<M2C_TableFishObjects> _parser = new Google.Protobuf.MessageParser<M2C_TableFishObjects>(() =>
		{
			return (M2C_TableFishObjects) MessagePool.Instance.Fetch(typeof (M2C_TableFishObjects));
		});
		/// <summary>
		/// A tag is the field number times 8 plus the wire type. Tag 18 is therefore field 2 with
		/// wire type 2 (length-delimited), and 26, 34 and 50 below are fields 3, 4 and 6.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<DeskFishRole> _repeated_players_codec
			= Google.Protobuf.FieldCodec.ForMessage(18, DeskFishRole.Parser);
		private static readonly Google.Protobuf.FieldCodec<M_FishLine> _repeated_lines_codec
			= Google.Protobuf.FieldCodec.ForMessage(26, M_FishLine.Parser);
		private static readonly Google.Protobuf.FieldCodec<M_Bullet> _repeated_bullets_codec
			= Google.Protobuf.FieldCodec.ForMessage(34, M_Bullet.Parser);
		private static readonly Google.Protobuf.FieldCodec<M_LittleGameMsg> _repeated_games_codec
			= Google.Protobuf.FieldCodec.ForMessage(50, M_LittleGameMsg.Parser);

		/// <summary>
		/// Writes fields in ascending field-number order. A repeated field with no elements writes
		/// nothing.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			players_.WriteTo(output, _repeated_players_codec);
			lines_.WriteTo(output, _repeated_lines_codec);
			bullets_.WriteTo(output, _repeated_bullets_codec);
			if (setting_ != null)
			{
				// Tag 42 is field 5 with wire type 2; WriteMessage puts the nested body's length
				// before its bytes.
				output.WriteRawTag(42);
				output.WriteMessage(Setting);
			}
			games_.WriteTo(output, _repeated_games_codec);
			if (RpcId != 0) 
			{
				// These two bytes are the varint form of tag 720 (field 90, wire type 0). 720 mod
				// 128 is 80, and adding the continuation bit 128 gives 208; 720 / 128 is 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) 
			{
				// 216,5 encodes tag 728, which is field 91 as a varint.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) 
			{
				// 226,5 encodes tag 738, which is field 92, length-delimited.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// The result must match WriteTo's output byte for byte. Fields are summed in a different
		/// order from WriteTo, which does not change the total.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) 
			{
				// Tags for field numbers 16 and above take two varint bytes, hence the 2. For
				// example, RpcId 300 costs 2 + 2 = 4 bytes, and any negative int32 costs 2 + 10
				// because it is sign-extended to 64 bits.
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
			// The repeated field's CalculateSize already counts each element's tag and length
			// prefix, so no tag bytes are added here.
			size += players_.CalculateSize(_repeated_players_codec);
			size += lines_.CalculateSize(_repeated_lines_codec);
			size += bullets_.CalculateSize(_repeated_bullets_codec);
			if (setting_ != null)
			{
				// Field 5's tag fits in one byte. ComputeMessageSize counts the length prefix plus
				// the body.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Setting);
			}
			size += games_.CalculateSize(_repeated_games_codec);
			return size;
		}

		/// <summary>
		/// Replaces rather than merges. Every field is reset first, so reading into a pooled
		/// instance cannot mix old players, lines, bullets or games with new ones.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			//Players
			for (int i = 0,count = players_.Count; i < count;++i)
			{
				// Nested messages go back to the pool before the list is cleared, so no other code
				// should keep references to them past this call.
				MessagePool.Instance.Recycle(players_[i]);
			}
			players_.Clear();
			//Lines
			for (int i = 0,count = lines_.Count; i < count;++i)
			{
				MessagePool.Instance.Recycle(lines_[i]);
			}
			lines_.Clear();
			//Bullets
			for (int i = 0,count = bullets_.Count; i < count;++i)
			{
				MessagePool.Instance.Recycle(bullets_[i]);
			}
			bullets_.Clear();
			//Setting
			if (setting_ != null)
			{
				MessagePool.Instance.Recycle(setting_);
			}
			// Setting is left null so that a field-5 tag in this read builds a new object instead
			// of reusing the old one.
			setting_ = null;
			//Games
			for (int i = 0,count = games_.Count; i < count;++i)
			{
				MessagePool.Instance.Recycle(games_[i]);
			}
			games_.Clear();
			RpcId = 0;
			Error = 0;
			// Goes through the setter; an empty string passes its null check.
			Message = "";
			uint tag;
			// ReadTag returns 0 at the end of the input, or at the end of the current
			// length-limited nested message, and that ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						// Tags not listed here, including a known field with an unexpected wire
						// type, are skipped rather than failing the parse.
						input.SkipLastField();
						break;
					}
					case 18:
					{
						// Each tag-18 occurrence appends one element, so the list keeps stream
						// order.
						players_.AddEntriesFrom(input, _repeated_players_codec);
						break;
					}
					case 26:
					{
						lines_.AddEntriesFrom(input, _repeated_lines_codec);
						break;
					}
					case 34:
					{
						bullets_.AddEntriesFrom(input, _repeated_bullets_codec);
						break;
					}
					case 42:
					{
						// A second field-5 occurrence in the same input reads into the existing
						// object, so its fields merge instead of replacing it.
						if (setting_ == null)
						{
							// Allocated with new when absent.
							setting_ = new TableSetting();
						}
						input.ReadMessage(setting_);
						break;
					}
					case 50:
					{
						games_.AddEntriesFrom(input, _repeated_games_codec);
						break;
					}
					case 720:
					{
						// If the tag repeats, the last value read wins.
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
				}
			}
		}
	}

	[ETModel.MessageAttribute(10031)]
	public partial class JsRole : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Field 1, int64 varint under tag 8.
		/// </summary>
		private long roleId_;

		public long RoleId
		{
			get{ return roleId_; }
			set
			{
				roleId_ = value;
			}
		}

		/// <summary>
		/// Field 2, int64 varint. A negative difference always takes 10 bytes on the wire.
		/// </summary>
		private long diffGold_;

		public long DiffGold
		{
			get{ return diffGold_; }
			set
			{
				diffGold_ = value;
			}
		}

		/// <summary>
		/// Field 3, int64 varint under tag 24.
		/// </summary>
		private long gold_;

		public long Gold
		{
			get{ return gold_; }
			set
			{
				gold_ = value;
			}
		}

		public static Google.Protobuf.MessageParser<JsRole> Parser { get { return _parser; } }

		/// <summary>
		/// Instances come from the pool, so MergeFrom resets all three fields before reading.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<JsRole> _parser = new Google.Protobuf.MessageParser<JsRole>(() =>
		{
			return (JsRole) MessagePool.Instance.Fetch(typeof (JsRole));
		});

		/// <summary>
		/// Tags 8, 16 and 24 are fields 1 to 3 with wire type 0. Values of zero are omitted.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RoleId != 0L) 
			{
				output.WriteRawTag(8);
				output.WriteInt64(RoleId);
			}
			if (DiffGold != 0L) 
			{
				output.WriteRawTag(16);
				output.WriteInt64(DiffGold);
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
			if (RoleId != 0L) 
			{
				// One tag byte plus the value's varint length; for example, RoleId 1000 gives 1 +
				// 2 = 3 bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (DiffGold != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(DiffGold);
			}
			if (Gold != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		/// <summary>
		/// There are no nested messages, so resetting the three scalars is the whole reset.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			RoleId = 0L;
			DiffGold = 0L;
			Gold = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						RoleId = input.ReadInt64();
						break;
					}
					case 16:
					{
						DiffGold = input.ReadInt64();
						break;
					}
					case 24:
					{
						Gold = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	[ETModel.MessageAttribute(10032)]
	public partial class M2C_JLJS : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Field 90, varint, written as tag bytes 208,5.
		/// </summary>
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		/// <summary>
		/// Field 94, varint, written as tag bytes 240,5.
		/// </summary>
		private long actorId_;

		public long ActorId
		{
			get{ return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		/// <summary>
		/// Field 1, int32 varint under tag 8.
		/// </summary>
		private int nYPPos_;

		public int NYPPos
		{
			get{ return nYPPos_; }
			set
			{
				nYPPos_ = value;
			}
		}

		/// <summary>
		/// Field 2, repeated int32.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<int> aLights_ = new Google.Protobuf.Collections.RepeatedField<int>();

		public Google.Protobuf.Collections.RepeatedField<int> ALights
		{
			get{ return aLights_; }
			set
			{
				aLights_= value;
			}
		}

		/// <summary>
		/// Field 3, repeated JsRole; its elements are recycled to the pool on each MergeFrom.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<JsRole> roles_ = new Google.Protobuf.Collections.RepeatedField<JsRole>();

		public Google.Protobuf.Collections.RepeatedField<JsRole> Roles
		{
			get{ return roles_; }
			set
			{
				roles_= value;
			}
		}

		/// <summary>
		/// Field 4, int64 varint under tag 32.
		/// </summary>
		private long nId_;

		public long NId
		{
			get{ return nId_; }
			set
			{
				nId_ = value;
			}
		}

		public static Google.Protobuf.MessageParser<M2C_JLJS> Parser { get { return _parser; } }

		private static readonly Google.Protobuf.MessageParser<M2C_JLJS> _parser = new Google.Protobuf.MessageParser<M2C_JLJS>(() =>
		{
			return (M2C_JLJS) MessagePool.Instance.Fetch(typeof (M2C_JLJS));
		});
		/// <summary>
		/// ForInt32 with tag 18 (wire type 2) makes WriteTo emit all the values in one packed,
		/// length-delimited block.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_aLights_codec
			= Google.Protobuf.FieldCodec.ForInt32(18);
		private static readonly Google.Protobuf.FieldCodec<JsRole> _repeated_roles_codec
			= Google.Protobuf.FieldCodec.ForMessage(26, JsRole.Parser);

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (NYPPos != 0) 
			{
				output.WriteRawTag(8);
				output.WriteInt32(NYPPos);
			}
			// Writes nothing when the list is empty. Otherwise it writes one tag, a byte length,
			// then the varints; for example, values 1, 2, 3 become 18, 3, 1, 2, 3.
			aLights_.WriteTo(output, _repeated_aLights_codec);
			roles_.WriteTo(output, _repeated_roles_codec);
			if (NId != 0L) 
			{
				output.WriteRawTag(32);
				output.WriteInt64(NId);
			}
			if (RpcId != 0) 
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) 
			{
				// 240,5 is tag 752: field 94, wire type 0.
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
				// ActorId is an int64, so it is sized with ComputeInt64Size; the 2 covers its
				// two-byte tag.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (NYPPos != 0) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NYPPos);
			}
			// Packed size is the tag, the length prefix and the sum of each value's varint size.
			size += aLights_.CalculateSize(_repeated_aLights_codec);
			size += roles_.CalculateSize(_repeated_roles_codec);
			if (NId != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(NId);
			}
			return size;
		}

		/// <summary>
		/// Resets every field before reading, recycling the pooled JsRole entries.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			NYPPos = 0;
			// Int32 values are not pooled, so a plain Clear is enough here.
			aLights_.Clear();
			//Roles
			for (int i = 0,count = roles_.Count; i < count;++i)
			{
				MessagePool.Instance.Recycle(roles_[i]);
			}
			roles_.Clear();
			NId = 0L;
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						NYPPos = input.ReadInt32();
						break;
					}
					// Tag 16 is field 2 sent as single unpacked varints, and 18 is the packed
					// form. Both go to AddEntriesFrom, which reads according to the tag it was
					// given.
					case 16:
					case 18:
					{
						aLights_.AddEntriesFrom(input, _repeated_aLights_codec);
						break;
					}
					case 26:
					{
						roles_.AddEntriesFrom(input, _repeated_roles_codec);
						break;
					}
					case 32:
					{
						NId = input.ReadInt64();
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
					// Tag 752 is field 94, varint.
					case 752:
					{
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	[ETModel.MessageAttribute(10033)]
	public partial class M2C_TrivialMsg : Google.Protobuf.IMessage, IActorMessage
	{
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		private long actorId_;

		public long ActorId
		{
			get{ return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		/// <summary>
		/// Field 1, int64 varint under tag 8.
		/// </summary>
		private long id_;

		public long Id
		{
			get{ return id_; }
			set
			{
				id_ = value;
			}
		}

		/// <summary>
		/// Field 2, int32 varint under tag 16.
		/// </summary>
		private int nValue1_;

		public int NValue1
		{
			get{ return nValue1_; }
			set
			{
				nValue1_ = value;
			}
		}

		/// <summary>
		/// Field 3, int32 varint under tag 24.
		/// </summary>
		private int nValue2_;

		public int NValue2
		{
			get{ return nValue2_; }
			set
			{
				nValue2_ = value;
			}
		}

		/// <summary>
		/// Field 4, length-delimited. It starts empty so the Length checks in WriteTo and
		/// CalculateSize never see null.
		/// </summary>
		private string strValue1_ = "";

		public string StrValue1
		{
			get{ return strValue1_; }
			set
			{
				strValue1_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// Field 5, length-delimited, kept non-null the same way as StrValue1.
		/// </summary>
		private string strValue2_ = "";

		public string StrValue2
		{
			get{ return strValue2_; }
			set
			{
				strValue2_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public static Google.Protobuf.MessageParser<M2C_TrivialMsg> Parser { get { return _parser; } }

		private static readonly Google.Protobuf.MessageParser<M2C_TrivialMsg> _parser = new Google.Protobuf.MessageParser<M2C_TrivialMsg>(() =>
		{
			return (M2C_TrivialMsg) MessagePool.Instance.Fetch(typeof (M2C_TrivialMsg));
		});

		/// <summary>
		/// Payload fields 1 to 5 are written first, then RpcId and ActorId at fields 90 and 94.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Id != 0L) 
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (NValue1 != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(NValue1);
			}
			if (NValue2 != 0) 
			{
				output.WriteRawTag(24);
				output.WriteInt32(NValue2);
			}
			// An empty string is not written, so a reader gets "" for both empty and absent.
			if (StrValue1.Length != 0) 
			{
				output.WriteRawTag(34);
				output.WriteString(StrValue1);
			}
			if (StrValue2.Length != 0) 
			{
				output.WriteRawTag(42);
				output.WriteString(StrValue2);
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
			int size = 0;
			if (RpcId != 0) 
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) 
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Id != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			if (NValue1 != 0) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NValue1);
			}
			if (NValue2 != 0) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NValue2);
			}
			if (StrValue1.Length != 0) 
			{
				// ComputeStringSize counts the UTF-8 byte length plus its length prefix; for
				// example, "abc" gives 1 + 1 + 3 = 5.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(StrValue1);
			}
			if (StrValue2.Length != 0) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(StrValue2);
			}
			return size;
		}

		/// <summary>
		/// Resets all seven scalar and string fields, none of them nested, before reading.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			Id = 0L;
			NValue1 = 0;
			NValue2 = 0;
			StrValue1 = "";
			StrValue2 = "";
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						Id = input.ReadInt64();
						break;
					}
					case 16:
					{
						NValue1 = input.ReadInt32();
						break;
					}
					case 24:
					{
						NValue2 = input.ReadInt32();
						break;
					}
					case 34:
					{
						StrValue1 = input.ReadString();
						break;
					}
					case 42:
					{
						StrValue2 = input.ReadString();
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
				}
			}
		}
	}

	[ETModel.MessageAttribute(10034)]
	public partial class C2G_StartMatch_Req : Google.Protobuf.IMessage, IRequest
	{
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		/// <summary>
		/// Field 1, int64 varint under tag 8.
		/// </summary>
		private long roomId_;

		public long RoomId
		{
			get{ return roomId_; }
			set
			{
				roomId_ = value;
			}
		}

		/// <summary>
		/// Field 2, int32 varint under tag 16.
		/// </summary>
		private int pos_;

		public int Pos
		{
			get{ return pos_; }
			set
			{
				pos_ = value;
			}
		}

		public static Google.Protobuf.MessageParser<C2G_StartMatch_Req> Parser { get { return _parser; } }

		private static readonly Google.Protobuf.MessageParser<C2G_StartMatch_Req> _parser = new Google.Protobuf.MessageParser<C2G_StartMatch_Req>(() =>
		{
			return (C2G_StartMatch_Req) MessagePool.Instance.Fetch(typeof (C2G_StartMatch_Req));
		});

		/// <summary>
		/// RoomId and Pos are omitted when 0. A request for position 0 therefore sends no Pos
		/// bytes, and the field reads back as 0 through the reset in MergeFrom.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RoomId != 0L) 
			{
				output.WriteRawTag(8);
				output.WriteInt64(RoomId);
			}
			if (Pos != 0) 
			{
				output.WriteRawTag(16);
				output.WriteInt32(Pos);
			}
			if (RpcId != 0) 
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// For example, RoomId 5, Pos 0 and RpcId 1 give (1 + 1) + (2 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) 
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (RoomId != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RoomId);
			}
			if (Pos != 0) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Pos);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			RoomId = 0L;
			Pos = 0;
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						RoomId = input.ReadInt64();
						break;
					}
					case 16:
					{
						Pos = input.ReadInt32();
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	[ETModel.MessageAttribute(10035)]
	public partial class G2C_StartMatch_Ack : Google.Protobuf.IMessage, IResponse
	{
		/// <summary>
		/// Holds only the response fields 90 to 92, with no payload of its own.
		/// </summary>
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		private int error_;

		public int Error
		{
			get{ return error_; }
			set
			{
				error_ = value;
			}
		}

		private string message_ = "";

		public string Message
		{
			get{ return message_; }
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public static Google.Protobuf.MessageParser<G2C_StartMatch_Ack> Parser { get { return _parser; } }

		private static readonly Google.Protobuf.MessageParser<G2C_StartMatch_Ack> _parser = new Google.Protobuf.MessageParser<G2C_StartMatch_Ack>(() =>
		{
			return (G2C_StartMatch_Ack) MessagePool.Instance.Fetch(typeof (G2C_StartMatch_Ack));
		});

		/// <summary>
		/// A reply with RpcId 0, Error 0 and an empty Message serializes to zero bytes.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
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
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			RpcId = 0;
			Error = 0;
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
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
				}
			}
		}
	}

	[ETModel.MessageAttribute(10036)]
	public partial class C2G_HeartBeat : Google.Protobuf.IMessage, IRequest
	{
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		/// <summary>
		/// Field 1, int64 varint. A ClientTime of 0 is not sent.
		/// </summary>
		private long clientTime_;

		public long ClientTime
		{
			get{ return clientTime_; }
			set
			{
				clientTime_ = value;
			}
		}

		public static Google.Protobuf.MessageParser<C2G_HeartBeat> Parser { get { return _parser; } }

		private static readonly Google.Protobuf.MessageParser<C2G_HeartBeat> _parser = new Google.Protobuf.MessageParser<C2G_HeartBeat>(() =>
		{
			return (C2G_HeartBeat) MessagePool.Instance.Fetch(typeof (C2G_HeartBeat));
		});

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ClientTime != 0L) 
			{
				output.WriteRawTag(8);
				output.WriteInt64(ClientTime);
			}
			if (RpcId != 0) 
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// For example, ClientTime 1 and RpcId 7 give (1 + 1) + (2 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) 
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ClientTime != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ClientTime);
			}
			return size;
		}

		/// <summary>
		/// Resets both fields before reading.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			ClientTime = 0L;
			RpcId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						ClientTime = input.ReadInt64();
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	[ETModel.MessageAttribute(10037)]
	public partial class G2C_HeartBeat : Google.Protobuf.IMessage, IResponse
	{
		private int rpcId_;

		public int RpcId
		{
			get{ return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		private int error_;

		public int Error
		{
			get{ return error_; }
			set
			{
				error_ = value;
			}
		}

		private string message_ = "";

		public string Message
		{
			get{ return message_; }
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		/// <summary>
		/// Field 1, int64; it uses the same field number and tag 8 as ClientTime in C2G_HeartBeat.
		/// </summary>
		private long clientTime_;

		public long ClientTime
		{
			get{ return clientTime_; }
			set
			{
				clientTime_ = value;
			}
		}

		/// <summary>
		/// Field 2, int64 varint under tag 16.
		/// </summary>
		private long serverTime_;

		public long ServerTime
		{
			get{ return serverTime_; }
			set
			{
				serverTime_ = value;
			}
		}

		public static Google.Protobuf.MessageParser<G2C_HeartBeat> Parser { get { return _parser; } }

		private static readonly Google.Protobuf.MessageParser<G2C_HeartBeat> _parser = new Google.Protobuf.MessageParser<G2C_HeartBeat>(() =>
		{
			return (G2C_HeartBeat) MessagePool.Instance.Fetch(typeof (G2C_HeartBeat));
		});

		/// <summary>
		/// Payload fields 1 and 2 are written first, then the response fields 90 to 92.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ClientTime != 0L) 
			{
				output.WriteRawTag(8);
				output.WriteInt64(ClientTime);
			}
			if (ServerTime != 0L) 
			{
				output.WriteRawTag(16);
				output.WriteInt64(ServerTime);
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
			if (ClientTime != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ClientTime);
			}
			if (ServerTime != 0L) 
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ServerTime);
			}
			return size;
		}

		/// <summary>
		/// Resets all five fields, none of them nested, before reading.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			ClientTime = 0L;
			ServerTime = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						ClientTime = input.ReadInt64();
						break;
					}
					case 16:
					{
						ServerTime = input.ReadInt64();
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
				}
			}
		}
	}
}
