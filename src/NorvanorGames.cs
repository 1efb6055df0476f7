/*
 * Defines seven protobuf messages for a slot game, each registered under a numeric id by the
 * Message attribute. Every class follows one pattern. A static Parser builds instances by fetching
 * them from MessagePool. WriteTo emits each non-default field as a tag and then its value, and
 * CalculateSize predicts exactly the bytes WriteTo will emit. MergeFrom first resets every field,
 * handing nested messages back to the pool, and then reads tags until the input ends. The three
 * request classes carry only RpcId and ActorId, while the three reply classes put game data in
 * fields 1 to 7 and RpcId, Error and Message in fields 90 to 92.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Each tag is (field number &lt;&lt; 3) | wire type. Tags 8, 24, 32 and 40 are varint fields
	/// 1, 3, 4 and 5, and tag 18 is the length-delimited nested message in field 2.
	/// </summary>
	[ETModel.Message(10519)]
	public class MP2C_Settle_SlotsSweetBonanza : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// The factory takes instances from MessagePool instead of constructing them, so a parsed
		/// object may be a reused one whose old values MergeFrom has to clear.
		/// </summary>
		public static MessageParser<MP2C_Settle_SlotsSweetBonanza> Parser { get; } = new MessageParser<MP2C_Settle_SlotsSweetBonanza>(() => (MP2C_Settle_SlotsSweetBonanza)MessagePool.Instance.Fetch(typeof(MP2C_Settle_SlotsSweetBonanza)));
		public int RpcId { get; set; }
		public long ActorId { get; set; }
		public int State { get; set; }
		public M_Slots_Zeus_Info Info { get; set; }
		public bool IsFreeGame { get; set; }
		public long TotalGold { get; set; }
		public long AwardNoticeId { get; set; }
		/// <summary>
		/// Writes fields in ascending field order and skips any field equal to its default (zero,
		/// false or null). An all-default message therefore encodes to zero bytes and decodes back
		/// to the same defaults.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.State != default(int))
			{
				output.WriteRawTag((byte)8);
				output.WriteInt32(this.State);
			}
			if (this.Info != null)
			{
				output.WriteRawTag((byte)18);
				// WriteMessage writes Info's computed size as a length prefix and then Info's own
				// fields, so Info's CalculateSize must also be exact.
				output.WriteMessage(this.Info);
			}
			if (this.IsFreeGame != default(bool))
			{
				output.WriteRawTag((byte)24);
				output.WriteBool(this.IsFreeGame);
			}
			if (this.TotalGold != default(long))
			{
				output.WriteRawTag((byte)32);
				output.WriteInt64(this.TotalGold);
			}
			if (this.AwardNoticeId != default(long))
			{
				output.WriteRawTag((byte)40);
				output.WriteInt64(this.AwardNoticeId);
			}
			if (this.RpcId != default(int))
			{
				// 208, 5 is the two-byte varint for tag 720 (field 90, varint). Since 720 = 5 *
				// 128 + 80, the low byte is 80 with the continuation bit set (208) and the high
				// byte is 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				// 216, 5 is tag 728, which is field 91 with wire type 0.
				output.WriteRawTag(216, 5);
				output.WriteInt64(this.ActorId);
			}
		}
		/// <summary>
		/// Must match WriteTo field for field, with the same skip conditions and tag widths,
		/// because ComputeMessageSize and WriteMessage use it as a length prefix. Tags of 128 or
		/// more take two bytes and lower tags one. For example, RpcId 300 costs 2 + 2 = 4 bytes,
		/// while State -1 costs 1 + 10 = 11, since negative int32 values are written as ten-byte
		/// varints.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if (this.State != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.Info != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(this.Info);
			}
			if (this.IsFreeGame != default(bool))
			{
				// A bool is always one varint byte, so the size is the tag byte plus one.
				size += 1 + 1;
			}
			if (this.TotalGold != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.TotalGold);
			}
			if (this.AwardNoticeId != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.AwardNoticeId);
			}
			return size;
		}
		/// <summary>
		/// Clears every field before reading so that a pooled instance carries nothing over from
		/// its previous use, and any field absent from the input ends at its default. The old Info
		/// is handed back to MessagePool before the reference is dropped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.State = default(int);
			if (this.Info != null)
			{
				MessagePool.Instance.Recycle(this.Info);
			}
			this.Info = null;
			this.IsFreeGame = default(bool);
			this.TotalGold = default(long);
			this.AwardNoticeId = default(long);
			this.RpcId = default(int);
			this.ActorId = default(long);
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. A tag that matches
			// no case is passed over with SkipLastField, so unknown fields are ignored rather than
			// failing the decode.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.State = input.ReadInt32();
						break;
					case 18:
						// Info is null here unless tag 18 already appeared in the same input; in
						// that case, a later occurrence reads into the existing object.
						if (this.Info == null)
						{
							this.Info = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(this.Info);
						break;
					case 24:
						this.IsFreeGame = input.ReadBool();
						break;
					case 32:
						this.TotalGold = input.ReadInt64();
						break;
					case 40:
						this.AwardNoticeId = input.ReadInt64();
						break;
					// Tags 720 and 728 are fields 90 and 91, both varints, matching the two-byte
					// tags written by WriteTo.
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Reply type whose id is one above the request type of the same name. Fields 1 to 5 carry game
	/// data, and fields 90, 91 and 92 carry RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10521)]
	public class MP2C_FreeGame_SlotsSweetBonanza : Google.Protobuf.IMessage, IActorMapResponse
	{
		public static MessageParser<MP2C_FreeGame_SlotsSweetBonanza> Parser { get; } = new MessageParser<MP2C_FreeGame_SlotsSweetBonanza>(() => (MP2C_FreeGame_SlotsSweetBonanza)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsSweetBonanza)));
		/// <summary>
		/// The backing field starts as an empty string, so Message is never null. The setter's
		/// CheckNotNull throws on a null value.
		/// </summary>
		private string message = "";
		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message { get { return this.message; } set { this.message = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int State { get; set; }
		public M_Slots_Zeus_Info FreeGame { get; set; }
		public int RemainingCount { get; set; }
		public long TotalGold { get; set; }
		public long AwardNoticeId { get; set; }
		public void WriteTo(CodedOutputStream output)
		{
			if (this.State != default(int))
			{
				output.WriteRawTag((byte)8);
				output.WriteInt32(this.State);
			}
			if (this.FreeGame != null)
			{
				output.WriteRawTag((byte)18);
				output.WriteMessage(this.FreeGame);
			}
			if (this.RemainingCount != default(int))
			{
				output.WriteRawTag((byte)24);
				output.WriteInt32(this.RemainingCount);
			}
			if (this.TotalGold != default(long))
			{
				output.WriteRawTag((byte)32);
				output.WriteInt64(this.TotalGold);
			}
			if (this.AwardNoticeId != default(long))
			{
				output.WriteRawTag((byte)40);
				output.WriteInt64(this.AwardNoticeId);
			}
			if (this.RpcId != default(int))
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != default(int))
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			// An empty Message counts as the default and is not written. 226, 5 is tag 738, which
			// is field 92 with wire type 2 for a length-prefixed UTF-8 string.
			if (this.Message != "")
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message != "")
			{
				// ComputeStringSize counts the UTF-8 byte length plus its varint length prefix, so
				// a 3-byte string adds 2 + 1 + 3 = 6.
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.FreeGame != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(this.FreeGame);
			}
			if (this.RemainingCount != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.RemainingCount);
			}
			if (this.TotalGold != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.TotalGold);
			}
			if (this.AwardNoticeId != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.AwardNoticeId);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			this.State = default(int);
			// FreeGame goes back to the pool before being dropped, in the same way Info does in
			// the settle message.
			if (this.FreeGame != null)
			{
				MessagePool.Instance.Recycle(this.FreeGame);
			}
			this.FreeGame = null;
			this.RemainingCount = default(int);
			this.TotalGold = default(long);
			this.AwardNoticeId = default(long);
			this.RpcId = default(int);
			this.Error = default(int);
			// Reset through the property, which passes CheckNotNull because the value is non-null.
			this.Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.State = input.ReadInt32();
						break;
					case 18:
						if (this.FreeGame == null)
						{
							this.FreeGame = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(this.FreeGame);
						break;
					case 24:
						this.RemainingCount = input.ReadInt32();
						break;
					case 32:
						this.TotalGold = input.ReadInt64();
						break;
					case 40:
						this.AwardNoticeId = input.ReadInt64();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.Error = input.ReadInt32();
						break;
					// Tag 738 carries wire type 2, so ReadString first reads the length prefix and
					// then that many bytes.
					case 738:
						this.Message = input.ReadString();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Request holding only RpcId and ActorId. ActorId here is field 94, written as tag 752 (240,
	/// 5), not the field 91 used by the settle message.
	/// </summary>
	[ETModel.Message(10520)]
	public class C2MP_FreeGame_SlotsSweetBonanza : Google.Protobuf.IMessage, IActorMapRequest
	{
		public static MessageParser<C2MP_FreeGame_SlotsSweetBonanza> Parser { get; } = new MessageParser<C2MP_FreeGame_SlotsSweetBonanza>(() => (C2MP_FreeGame_SlotsSweetBonanza)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsSweetBonanza)));
		public int RpcId { get; set; }
		public long ActorId { get; set; }
		public void WriteTo(CodedOutputStream output)
		{
			if (this.RpcId != default(int))
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				// 240, 5 encodes 752 = 5 * 128 + 112, with the continuation bit added to 112.
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return size;
		}
		/// <summary>
		/// Both fields are reset before reading, and any tag other than 720 or 752 is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.RpcId = default(int);
			this.ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Reconnect reply with one nested message, Result, in field 3 (tag 26). Every other field from
	/// 1 to 7 is a varint, so each needs only a one-byte tag.
	/// </summary>
	[ETModel.Message(10523)]
	public class MP2C_FreeGame_SlotsSweetBonanza_Reconnect : Google.Protobuf.IMessage, IActorMapResponse
	{
		public static MessageParser<MP2C_FreeGame_SlotsSweetBonanza_Reconnect> Parser { get; } = new MessageParser<MP2C_FreeGame_SlotsSweetBonanza_Reconnect>(() => (MP2C_FreeGame_SlotsSweetBonanza_Reconnect)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsSweetBonanza_Reconnect)));
		private string message = "";
		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message { get { return this.message; } set { this.message = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int State { get; set; }
		public long Bet { get; set; }
		public M_Slots_Zeus_Info Result { get; set; }
		public int CurrentTotalCount { get; set; }
		public int UsedCount { get; set; }
		public long Gold { get; set; }
		public int Muliper { get; set; }
		public void WriteTo(CodedOutputStream output)
		{
			if (this.State != default(int))
			{
				output.WriteRawTag((byte)8);
				output.WriteInt32(this.State);
			}
			if (this.Bet != default(long))
			{
				output.WriteRawTag((byte)16);
				output.WriteInt64(this.Bet);
			}
			if (this.Result != null)
			{
				// Tag 26 rather than 18, because Result is field 3 in this message.
				output.WriteRawTag((byte)26);
				output.WriteMessage(this.Result);
			}
			if (this.CurrentTotalCount != default(int))
			{
				output.WriteRawTag((byte)32);
				output.WriteInt32(this.CurrentTotalCount);
			}
			if (this.UsedCount != default(int))
			{
				output.WriteRawTag((byte)40);
				output.WriteInt32(this.UsedCount);
			}
			if (this.Gold != default(long))
			{
				output.WriteRawTag((byte)48);
				output.WriteInt64(this.Gold);
			}
			if (this.Muliper != default(int))
			{
				output.WriteRawTag((byte)56);
				output.WriteInt32(this.Muliper);
			}
			if (this.RpcId != default(int))
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != default(int))
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (this.Message != "")
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message != "")
			{
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.Bet != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Bet);
			}
			if (this.Result != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(this.Result);
			}
			if (this.CurrentTotalCount != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.CurrentTotalCount);
			}
			if (this.UsedCount != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.UsedCount);
			}
			if (this.Gold != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			if (this.Muliper != default(int))
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Muliper);
			}
			return size;
		}
		/// <summary>
		/// Resets all ten fields and recycles Result before reading, so that a reused instance
		/// starts from defaults.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.State = default(int);
			this.Bet = default(long);
			if (this.Result != null)
			{
				MessagePool.Instance.Recycle(this.Result);
			}
			this.Result = null;
			this.CurrentTotalCount = default(int);
			this.UsedCount = default(int);
			this.Gold = default(long);
			this.Muliper = default(int);
			this.RpcId = default(int);
			this.Error = default(int);
			this.Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.State = input.ReadInt32();
						break;
					case 16:
						this.Bet = input.ReadInt64();
						break;
					case 26:
						if (this.Result == null)
						{
							this.Result = new M_Slots_Zeus_Info();
						}
						input.ReadMessage(this.Result);
						break;
					case 32:
						this.CurrentTotalCount = input.ReadInt32();
						break;
					case 40:
						this.UsedCount = input.ReadInt32();
						break;
					case 48:
						this.Gold = input.ReadInt64();
						break;
					case 56:
						this.Muliper = input.ReadInt32();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.Error = input.ReadInt32();
						break;
					case 738:
						this.Message = input.ReadString();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Uses the same two-field layout as the free-game request, including ActorId at field 94.
	/// </summary>
	[ETModel.Message(10522)]
	public class C2MP_FreeGame_SlotsSweetBonanza_Reconnect : Google.Protobuf.IMessage, IActorMapRequest
	{
		public static MessageParser<C2MP_FreeGame_SlotsSweetBonanza_Reconnect> Parser { get; } = new MessageParser<C2MP_FreeGame_SlotsSweetBonanza_Reconnect>(() => (C2MP_FreeGame_SlotsSweetBonanza_Reconnect)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsSweetBonanza_Reconnect)));
		public int RpcId { get; set; }
		public long ActorId { get; set; }
		public void WriteTo(CodedOutputStream output)
		{
			if (this.RpcId != default(int))
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			this.RpcId = default(int);
			this.ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Reply whose Result is a repeated list of nested items rather than a single message. Its Gold
	/// and Bet use fields 1 and 2.
	/// </summary>
	[ETModel.Message(10525)]
	public class MP2C_TableSlotsGatotKacaInfo : Google.Protobuf.IMessage, IActorMapResponse
	{
		public static MessageParser<MP2C_TableSlotsGatotKacaInfo> Parser { get; } = new MessageParser<MP2C_TableSlotsGatotKacaInfo>(() => (MP2C_TableSlotsGatotKacaInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsGatotKacaInfo)));
		/// <summary>
		/// Codec for the list entries. Tag 26 is field 3 with wire type 2, and each element is
		/// parsed with M_Slots_Zeus_Item.Parser.
		/// </summary>
		private static readonly FieldCodec<M_Slots_Zeus_Item> _repeated_result_codec = FieldCodec.ForMessage(26, M_Slots_Zeus_Item.Parser);
		private string message = "";
		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message { get { return this.message; } set { this.message = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long Gold { get; set; }
		public long Bet { get; set; }
		/// <summary>
		/// Starts as an empty list, so WriteTo, CalculateSize and MergeFrom can iterate over it
		/// directly.
		/// </summary>
		private RepeatedField<M_Slots_Zeus_Item> result = new RepeatedField<M_Slots_Zeus_Item>();
		public Google.Protobuf.Collections.RepeatedField<M_Slots_Zeus_Item> Result { get { return this.result; } set { this.result = value; } }
		public void WriteTo(CodedOutputStream output)
		{
			if (this.Gold != default(long))
			{
				output.WriteRawTag((byte)8);
				output.WriteInt64(this.Gold);
			}
			if (this.Bet != default(long))
			{
				output.WriteRawTag((byte)16);
				output.WriteInt64(this.Bet);
			}
			// Writes one tag-26 entry for each element, each with its own length prefix, and
			// writes nothing for an empty list. Field 3 still comes after fields 1 and 2 and
			// before fields 90 to 92.
			result.WriteTo(output, _repeated_result_codec);
			if (this.RpcId != default(int))
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != default(int))
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (this.Message != "")
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message != "")
			{
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.Gold != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Gold);
			}
			if (this.Bet != default(long))
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Bet);
			}
			// Adds each element's tag, length prefix and body, so an empty list adds zero.
			size += result.CalculateSize(_repeated_result_codec);
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			this.Gold = default(long);
			this.Bet = default(long);
			// Each element is returned to MessagePool before Clear removes the list's references
			// to it.
			for (int i = 0; i < this.result.Count; i++)
			{
				MessagePool.Instance.Recycle(this.result[i]);
			}
			this.result.Clear();
			this.RpcId = default(int);
			this.Error = default(int);
			this.Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.Gold = input.ReadInt64();
						break;
					case 16:
						this.Bet = input.ReadInt64();
						break;
					case 26:
						// Each tag 26 holds one element, so this case runs once per item, and
						// AddEntriesFrom appends to the list cleared above.
						result.AddEntriesFrom(input, _repeated_result_codec);
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.Error = input.ReadInt32();
						break;
					case 738:
						this.Message = input.ReadString();
						break;
				}
			}
		}
	}
}
namespace ETHotfix
{
	/// <summary>
	/// Request paired with reply id 10525, using the same RpcId and ActorId tags as the other
	/// requests.
	/// </summary>
	[ETModel.Message(10524)]
	public class C2MP_TableSlotsGatotKacaInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		public static MessageParser<C2MP_TableSlotsGatotKacaInfo> Parser { get; } = new MessageParser<C2MP_TableSlotsGatotKacaInfo>(() => (C2MP_TableSlotsGatotKacaInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsGatotKacaInfo)));
		public int RpcId { get; set; }
		public long ActorId { get; set; }
		public void WriteTo(CodedOutputStream output)
		{
			if (this.RpcId != default(int))
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != default(int))
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != default(long))
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return size;
		}
		/// <summary>
		/// Only RpcId and ActorId are read, and any other tag is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.RpcId = default(int);
			this.ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
