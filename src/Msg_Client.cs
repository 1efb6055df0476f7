/*
 * Encodes and decodes a set of pooled protocol-buffer messages: a fish-death broadcast carrying
 * optional nested reward payloads, one of those payloads, and the request, response and actor
 * notification for entering a map. Each class pairs a static Parser, whose factory fetches an
 * instance from MessagePool, with hand-written WriteTo, CalculateSize and MergeFrom methods that
 * must agree on every tag number. WriteTo and CalculateSize skip any scalar at its default, any
 * empty string or list and any null nested message, so a receiver reads such fields back as
 * defaults. MergeFrom first resets every field, so a pooled instance carries nothing over from its
 * previous use, and then reads tags until the input ends.
 */
using System.Collections.Generic;
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	/// <summary>
	/// Fish-death broadcast: scalars in fields 1 to 5, 7, 12 and 16, repeated fish and item entries
	/// in fields 6 and 17, nested reward messages in fields 8, 9, 11, 13, 14 and 15, and RpcId and
	/// ActorId in the high fields 90 and 94.
	/// </summary>
	[ETModel.Message(10054)]
	public class M2C_FishDie: Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		/// <summary>
		/// The parser's factory does not construct with new but fetches from MessagePool, so a
		/// parsed instance may have been used before; the reset at the start of MergeFrom is what
		/// clears it.
		/// </summary>
		private static readonly MessageParser<M2C_FishDie> _parser = new MessageParser<M2C_FishDie>(() => {
				return (M2C_FishDie) MessagePool.Instance.Fetch(typeof (M2C_FishDie));
			}
		);
		/// <summary>
		/// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2), so each fish entry is written as
		/// its own length-prefixed sub-message.
		/// </summary>
		private static readonly FieldCodec <M_FishDieGold> _repeated_fishes_codec
			= FieldCodec.ForMessage(50, M_FishDieGold.Parser);

		/// <summary>
		/// Tag 138 is field 17 with wire type 2 (17 &lt;&lt; 3 | 2); being over 127 it takes two
		/// varint bytes on the wire, which the codec counts when sizing.
		/// </summary>
		private static readonly FieldCodec <M_Good_Item> _repeated_items_codec
			= FieldCodec.ForMessage(138, M_Good_Item.Parser);

		/// <summary>
		/// Both repeated fields start as empty lists rather than null, so WriteTo, CalculateSize
		/// and MergeFrom use them without null checks; the setters accept whatever is assigned.
		/// </summary>
		private RepeatedField<M_FishDieGold> fishes_ = new RepeatedField<M_FishDieGold>();
		private RepeatedField<M_Good_Item> items_ = new RepeatedField<M_Good_Item>();

		private int rpcId_;

		private long actorId_;

		private long bulletId_;

		private long mainFishId_;

		private int fishType_;

		private long playerId_;

		private long sumGold_;

		private int pb1B1_;

		private M_GuaGuaKa ka_;

		private M_YuMaoJinDan yumao_;

		private M_SSS ss_;

		private int msgId_;

		private M_Dragon_Die dragon_;

		private M_Boss_Die boss_;

		private M_GoldenWealth_Die goldenWealth_;

		private long awardNoticeId_;

		public static MessageParser<M2C_FishDie> Parser
		{
			get { return _parser; }
		}

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public long BulletId
		{
			get { return bulletId_; }
			set { bulletId_ = value; }
		}

		public long MainFishId
		{
			get { return mainFishId_; }
			set { mainFishId_ = value; }
		}

		public int FishType
		{
			get { return fishType_; }
			set { fishType_ = value; }
		}

		public long PlayerId
		{
			get { return playerId_; }
			set { playerId_ = value; }
		}

		public long SumGold
		{
			get { return sumGold_; }
			set { sumGold_ = value; }
		}

		public RepeatedField<M_FishDieGold> Fishes
		{
			get { return fishes_; }
			set { fishes_ = value; }
		}

		public int Pb1B1
		{
			get { return pb1B1_; }
			set { pb1B1_ = value; }
		}

		public M_GuaGuaKa Ka
		{
			get { return ka_; }
			set { ka_ = value; }
		}

		public M_YuMaoJinDan Yumao
		{
			get { return yumao_; }
			set { yumao_ = value; }
		}

		public M_SSS Ss
		{
			get { return ss_; }
			set { ss_ = value; }
		}

		public int MsgId
		{
			get { return msgId_; }
			set { msgId_ = value; }
		}

		public M_Dragon_Die Dragon
		{
			get { return dragon_; }
			set { dragon_ = value; }
		}

		public M_Boss_Die Boss
		{
			get { return boss_; }
			set { boss_ = value; }
		}

		public M_GoldenWealth_Die GoldenWealth
		{
			get { return goldenWealth_; }
			set { goldenWealth_ = value; }
		}

		public long AwardNoticeId
		{
			get { return awardNoticeId_; }
			set { awardNoticeId_ = value; }
		}

		public RepeatedField<M_Good_Item> Items
		{
			get { return items_; }
			set { items_ = value; }
		}

		/// <summary>
		/// Writes fields in ascending field-number order, each tag emitted as raw varint bytes;
		/// every tag here must match a case in MergeFrom, or the reader skips that value as
		/// unknown.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (BulletId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(BulletId);
			}

			if (MainFishId != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(MainFishId);
			}

			if (FishType != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(FishType);
			}

			if (PlayerId != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(PlayerId);
			}

			if (SumGold != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(SumGold);
			}

			// An empty list writes nothing, so no tag 50 appears when there are no fish.
			fishes_.WriteTo(output, _repeated_fishes_codec);

			if (Pb1B1 != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(Pb1B1);
			}

			if (ka_ != null)
			{
				output.WriteRawTag(66);
				output.WriteMessage(Ka);
			}

			if (yumao_ != null)
			{
				output.WriteRawTag(74);
				output.WriteMessage(Yumao);
			}

			if (ss_ != null)
			{
				output.WriteRawTag(90);
				output.WriteMessage(Ss);
			}

			if (MsgId != 0)
			{
				output.WriteRawTag(96);
				output.WriteInt32(MsgId);
			}

			if (dragon_ != null)
			{
				output.WriteRawTag(106);
				output.WriteMessage(Dragon);
			}

			if (boss_ != null)
			{
				output.WriteRawTag(114);
				output.WriteMessage(Boss);
			}

			if (goldenWealth_ != null)
			{
				output.WriteRawTag(122);
				output.WriteMessage(GoldenWealth);
			}

			if (AwardNoticeId != 0L)
			{
				// The two bytes 128, 1 are the varint of 128, that is field 16 with wire type 0;
				// MergeFrom matches it as the single value 128U.
				output.WriteRawTag(128, 1);
				output.WriteInt64(AwardNoticeId);
			}

			items_.WriteTo(output, _repeated_items_codec);

			if (RpcId != 0)
			{
				// 208, 5 is the varint of 720 (80 + 5 × 128), field 90 with wire type 0, matching
				// case 720U.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (ActorId != 0L)
			{
				// 240, 5 decodes to 752 (112 + 5 × 128), field 94 with wire type 0, matching case
				// 752U.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Adds tag length plus value length for each field WriteTo would emit; the order differs
		/// from WriteTo, which does not matter for a sum, but every condition must mirror WriteTo's
		/// or the size disagrees with the bytes written.
		/// </summary>
		public int CalculateSize()
		{
			var num = 0;

			if (RpcId != 0)
			{
				// The 2 is the two-byte tag 208, 5; for example RpcId = 5 adds 2 + 1 = 3 bytes,
				// while a negative RpcId is sign-extended to a ten-byte varint and adds 12.
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (ActorId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			if (BulletId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(BulletId);
			}

			if (MainFishId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(MainFishId);
			}

			if (FishType != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(FishType);
			}

			if (PlayerId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(PlayerId);
			}

			if (SumGold != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(SumGold);
			}

			// The codec's size already includes each entry's tag and length prefix, so no tag byte
			// is added here; an empty list adds 0.
			num += fishes_.CalculateSize(_repeated_fishes_codec);

			if (Pb1B1 != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Pb1B1);
			}

			if (ka_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Ka);
			}

			if (yumao_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Yumao);
			}

			if (ss_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Ss);
			}

			if (MsgId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MsgId);
			}

			if (dragon_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Dragon);
			}

			if (boss_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(Boss);
			}

			if (goldenWealth_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(GoldenWealth);
			}

			if (AwardNoticeId != 0L)
			{
				// Field 16 is the first field number whose tag needs two varint bytes, hence 2
				// rather than 1.
				num += 2 + CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}

			num += items_.CalculateSize(_repeated_items_codec);

			return num;
		}

		/// <summary>
		/// Replaces rather than merges: every field is reset to its default first, then tags are
		/// read until ReadTag returns 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			bulletId_ = 0L;
			mainFishId_ = 0L;
			fishType_ = 0;
			playerId_ = 0L;
			sumGold_ = 0L;
			// Entries and nested messages from the previous use are passed to MessagePool.Recycle
			// before being dropped, so any reference to one of them kept elsewhere points at an
			// object already handed to the pool.
			for (int i = 0; i < this.fishes_.Count; i++)
				MessagePool.Instance.Recycle(this.fishes_[i]);
			fishes_.Clear();
			pb1B1_ = 0;
			if (this.ka_ != null)
				MessagePool.Instance.Recycle(this.ka_);
			ka_ = null;
			if (this.yumao_ != null)
				MessagePool.Instance.Recycle(this.yumao_);
			yumao_ = null;
			if (this.ss_ != null)
				MessagePool.Instance.Recycle(this.ss_);
			ss_ = null;
			msgId_ = 0;
			if (this.dragon_ != null)
				MessagePool.Instance.Recycle(this.dragon_);
			dragon_ = null;
			if (this.boss_ != null)
				MessagePool.Instance.Recycle(this.boss_);
			boss_ = null;
			if (this.goldenWealth_ != null)
				MessagePool.Instance.Recycle(this.goldenWealth_);
			goldenWealth_ = null;
			awardNoticeId_ = 0L;
			for (int i = 0; i < this.items_.Count; i++)
				MessagePool.Instance.Recycle(this.items_[i]);
			items_.Clear();
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, or at the end of the current length limit
			// when this message is read as a nested one, which ends the loop.
			while ((tag = input.ReadTag()) != 0U)
			{
				switch (tag)
				{
					default:
					{
						// Unrecognised tags, including a known field number sent with a different
						// wire type, are skipped instead of failing the read.
						input.SkipLastField();
						break;
					}

					case 8U:
					{
						BulletId = input.ReadInt64();
						break;
					}

					case 16U:
					{
						MainFishId = input.ReadInt64();
						break;
					}

					case 24U:
					{
						FishType = input.ReadInt32();
						break;
					}

					case 32U:
					{
						PlayerId = input.ReadInt64();
						break;
					}

					case 40U:
					{
						SumGold = input.ReadInt64();
						break;
					}

					case 50U:
					{
						// Each occurrence of tag 50 reads one length-prefixed entry and appends
						// it, so fish accumulate in arrival order.
						fishes_.AddEntriesFrom(input, _repeated_fishes_codec);
						break;
					}

					case 56U:
					{
						Pb1B1 = input.ReadInt32();
						break;
					}

					case 66U:
					{
						// After the reset ka_ is null, so the first tag 66 creates a fresh
						// instance with new rather than from MessagePool; a second tag 66 in the
						// same input merges into that same instance.
						if (ka_ == null)
						{
							ka_ = new M_GuaGuaKa();
						}

						input.ReadMessage(ka_);
						break;
					}

					case 74U:
					{
						if (yumao_ == null)
						{
							yumao_ = new M_YuMaoJinDan();
						}

						input.ReadMessage(yumao_);
						break;
					}

					case 90U:
					{
						if (ss_ == null)
						{
							ss_ = new M_SSS();
						}

						input.ReadMessage(ss_);
						break;
					}

					case 96U:
					{
						MsgId = input.ReadInt32();
						break;
					}

					case 106U:
					{
						if (dragon_ == null)
						{
							dragon_ = new M_Dragon_Die();
						}

						input.ReadMessage(dragon_);
						break;
					}

					case 114U:
					{
						if (boss_ == null)
						{
							boss_ = new M_Boss_Die();
						}

						input.ReadMessage(boss_);
						break;
					}

					case 122U:
					{
						if (goldenWealth_ == null)
						{
							goldenWealth_ = new M_GoldenWealth_Die();
						}

						input.ReadMessage(goldenWealth_);
						break;
					}

					// Matched by the full decoded tag value 128, not by the single byte 128.
					case 128U:
					{
						AwardNoticeId = input.ReadInt64();
						break;
					}

					case 138U:
					{
						// Each occurrence of tag 138 appends one length-prefixed item.
						items_.AddEntriesFrom(input, _repeated_items_codec);
						break;
					}

					// 720 is field 90 << 3 with wire type 0; WriteTo puts it near the end, but the
					// switch accepts it at any position.
					case 720U:
					{
						RpcId = input.ReadInt32();
						break;
					}

					// 752 is field 94 << 3 with wire type 0, the same ActorId number WriteTo uses
					// in this class.
					case 752U:
					{
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Nested payload carried in field 15 of the fish-death message: a count, a score and a list of
	/// ints.
	/// </summary>
	[ETModel.Message(10055)]
	public class M_GoldenWealth_Die : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<M_GoldenWealth_Die> _parser = new MessageParser<M_GoldenWealth_Die>(() => {
				return (M_GoldenWealth_Die) MessagePool.Instance.Fetch(typeof (M_GoldenWealth_Die));
			}
		);
		/// <summary>
		/// Tag 26 is field 3 with wire type 2, so the codec writes the whole list packed: one tag,
		/// one length, then the varints.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_list_codec
			= FieldCodec.ForInt32(26);

		private RepeatedField<int> list_ = new RepeatedField<int>();
		private int goldenWealthCount_;

		private long goldenWealthScore_;

		public static MessageParser<M_GoldenWealth_Die> Parser
		{
			get { return _parser; }
		}

		public int GoldenWealthCount
		{
			get { return goldenWealthCount_; }
			set
			{
				goldenWealthCount_ = value;
			}
		}

		public long GoldenWealthScore
		{
			get { return goldenWealthScore_; }
			set
			{
				goldenWealthScore_ = value;
			}
		}

		public RepeatedField<int> List
		{
			get { return list_; }
			set
			{
				list_ = value;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (GoldenWealthCount != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GoldenWealthCount);
			}

			if (GoldenWealthScore != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(GoldenWealthScore);
			}

			// Writes nothing for an empty list; otherwise one packed block, e.g. [1, 300] gives
			// tag 26, length 3, then one byte for 1 and two for 300, five bytes in all.
			list_.WriteTo(output, _repeated_list_codec);
		}

		public int CalculateSize()
		{
			var num = 0;

			if (GoldenWealthCount != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(GoldenWealthCount);
			}

			if (GoldenWealthScore != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(GoldenWealthScore);
			}

			num += list_.CalculateSize(_repeated_list_codec);

			return num;
		}

		/// <summary>
		/// Same reset-then-read pattern as the fish message; the list holds plain ints, so it is
		/// cleared without recycling anything.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			goldenWealthCount_ = 0;
			goldenWealthScore_ = 0L;
			list_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0U)
			{
				switch (tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}

					case 8U:
					{
						GoldenWealthCount = input.ReadInt32();
						break;
					}

					case 16U:
					{
						GoldenWealthScore = input.ReadInt64();
						break;
					}

					// Field 3 is accepted both unpacked (tag 24, one varint per tag) and packed
					// (tag 26, a length-prefixed run); entries from either form append to the same
					// list.
					case 24U:
					case 26U:
					{
						list_.AddEntriesFrom(input, _repeated_list_codec);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Request to enter a map: map type, table id and position in fields 1 to 3, plus RpcId and
	/// ActorId in fields 90 and 94.
	/// </summary>
	[ETModel.Message(10056)]
	public class C2G_EnterMap: Google.Protobuf.IMessage, IActorRequest, IRequest, IMessage
	{
		private static readonly MessageParser<C2G_EnterMap> _parser = new MessageParser<C2G_EnterMap>(() => {
				return (C2G_EnterMap) MessagePool.Instance.Fetch(typeof (C2G_EnterMap));
			}
		);
		private int rpcId_;

		private long actorId_;

		private int mapType_;

		private long tableId_;

		private int pos_;

		public static MessageParser<C2G_EnterMap> Parser
		{
			get { return _parser; }
		}

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public int MapType
		{
			get { return mapType_; }
			set { mapType_ = value; }
		}

		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MapType != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MapType);
			}

			if (TableId != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(TableId);
			}

			if (Pos != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Pos);
			}

			// RpcId and ActorId come after the map fields because fields are written in ascending
			// number order.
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

		/// <summary>
		/// Mirrors WriteTo's five conditions; the fields numbered 90 and above cost a two-byte tag,
		/// the low ones a one-byte tag.
		/// </summary>
		public int CalculateSize()
		{
			var num = 0;

			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (ActorId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			if (MapType != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MapType);
			}

			if (TableId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(TableId);
			}

			if (Pos != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}

			return num;
		}

		/// <summary>
		/// All five fields are cleared before reading, so a field absent from the input reads as
		/// zero instead of a pooled instance's old value.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			mapType_ = 0;
			tableId_ = 0L;
			pos_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0U)
			{
				switch (tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}

					case 8U:
					{
						MapType = input.ReadInt32();
						break;
					}

					case 16U:
					{
						TableId = input.ReadInt64();
						break;
					}

					case 24U:
					{
						Pos = input.ReadInt32();
						break;
					}

					case 720U:
					{
						RpcId = input.ReadInt32();
						break;
					}

					case 752U:
					{
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	//登陆桌子返回
	[ETModel.Message(10057)]
	public class G2C_EnterMap: Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
	{
		/// <summary>
		/// Response to the enter-map request: a map type in field 1, with RpcId, Error and Message
		/// in fields 90, 91 and 92.
		/// </summary>
		private static readonly MessageParser<G2C_EnterMap> _parser = new MessageParser<G2C_EnterMap>(() => {
				return (G2C_EnterMap) MessagePool.Instance.Fetch(typeof (G2C_EnterMap));
			}
		);
		/// <summary>
		/// Starts as the empty string, not null, because WriteTo and CalculateSize read
		/// Message.Length without a null check; the setter keeps it non-null.
		/// </summary>
		private string message_ = "";

		private int rpcId_;

		private int error_;

		private int mapType_;

		public static MessageParser<G2C_EnterMap> Parser
		{
			get { return _parser; }
		}

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		public string Message
		{
			get { return message_; }
			// CheckNotNull throws ArgumentNullException on null, so an absent message has to be
			// set as the empty string.
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public int MapType
		{
			get { return mapType_; }
			set { mapType_ = value; }
		}

		/// <summary>
		/// Error is field 91 (216, 5 = 728, wire type 0) and Message is field 92 (226, 5 = 738,
		/// wire type 2); this response carries no ActorId.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (MapType != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MapType);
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

			// A zero-length string is not written, so an empty Message and an unset one read back
			// the same.
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			var num = 0;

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
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes, so e.g. a
				// three-character ASCII message adds 2 + 1 + 3 = 6.
				num += 2 + CodedOutputStream.ComputeStringSize(Message);
			}

			if (MapType != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MapType);
			}

			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			mapType_ = 0;
			rpcId_ = 0;
			error_ = 0;
			// Reset to the empty string rather than null so the Length checks stay valid when no
			// tag 738 arrives.
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0U)
			{
				switch (tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}

					case 8U:
					{
						MapType = input.ReadInt32();
						break;
					}

					case 720U:
					{
						RpcId = input.ReadInt32();
						break;
					}

					case 728U:
					{
						Error = input.ReadInt32();
						break;
					}

					case 738U:
					{
						Message = input.ReadString();
						break;
					}
				}
			}
		}
	}

	[ETModel.Message(10058)]
	public class G2C_EnterMap_Actor_Msg: Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		/// <summary>
		/// Actor notification after entering a map: the map type, several LZ-prefixed values and a
		/// desk name in fields 1 to 7, plus RpcId and ActorId.
		/// </summary>
		private static readonly MessageParser<G2C_EnterMap_Actor_Msg> _parser = new MessageParser<G2C_EnterMap_Actor_Msg>(() => {
				return (G2C_EnterMap_Actor_Msg) MessagePool.Instance.Fetch(typeof (G2C_EnterMap_Actor_Msg));
			}
		);
		/// <summary>
		/// Same non-null convention as Message above: WriteTo and CalculateSize read
		/// DeskName.Length directly.
		/// </summary>
		private string deskName_ = "";

		private int rpcId_;

		private long actorId_;

		private int mapType_;

		private int lZMapType_;

		private long lZTableId_;

		private int lZSubDeskId_;

		private long lZLastValidTime_;

		private int lZPos_;

		public static MessageParser<G2C_EnterMap_Actor_Msg> Parser
		{
			get { return _parser; }
		}

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public int MapType
		{
			get { return mapType_; }
			set { mapType_ = value; }
		}

		public int LZMapType
		{
			get { return lZMapType_; }
			set { lZMapType_ = value; }
		}

		public long LZTableId
		{
			get { return lZTableId_; }
			set { lZTableId_ = value; }
		}

		public int LZSubDeskId
		{
			get { return lZSubDeskId_; }
			set { lZSubDeskId_ = value; }
		}

		public long LZLastValidTime
		{
			get { return lZLastValidTime_; }
			set { lZLastValidTime_ = value; }
		}

		public int LZPos
		{
			get { return lZPos_; }
			set { lZPos_ = value; }
		}

		public string DeskName
		{
			get { return deskName_; }
			set { deskName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MapType != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MapType);
			}

			if (LZMapType != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(LZMapType);
			}

			if (LZTableId != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(LZTableId);
			}

			if (LZSubDeskId != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(LZSubDeskId);
			}

			if (LZLastValidTime != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(LZLastValidTime);
			}

			if (LZPos != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(LZPos);
			}

			// DeskName is field 7, so its tag 58 (7 << 3 | 2) takes one byte, followed by the
			// length-prefixed string.
			if (DeskName.Length != 0)
			{
				output.WriteRawTag(58);
				output.WriteString(DeskName);
			}

			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}

			if (ActorId != 0L)
			{
				// Here ActorId uses field 91 (216, 5 = 728 = 91 << 3), not field 94 as in the
				// other types, and MergeFrom matches 728U to agree; tag numbers only have to match
				// within one type.
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var num = 0;

			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}

			if (ActorId != 0L)
			{
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			if (MapType != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MapType);
			}

			if (LZMapType != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(LZMapType);
			}

			if (LZTableId != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(LZTableId);
			}

			if (LZSubDeskId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(LZSubDeskId);
			}

			if (LZLastValidTime != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(LZLastValidTime);
			}

			if (LZPos != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(LZPos);
			}

			if (DeskName.Length != 0)
			{
				// One tag byte plus the string's length prefix and bytes, e.g. a five-character
				// ASCII name adds 1 + 1 + 5 = 7.
				num += 1 + CodedOutputStream.ComputeStringSize(DeskName);
			}

			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			mapType_ = 0;
			lZMapType_ = 0;
			lZTableId_ = 0L;
			lZSubDeskId_ = 0;
			lZLastValidTime_ = 0L;
			lZPos_ = 0;
			// Reset to the empty string rather than null so the Length checks in WriteTo and
			// CalculateSize stay valid when no tag 58 arrives.
			deskName_ = "";
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0U)
			{
				switch (tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}

					case 8U:
					{
						MapType = input.ReadInt32();
						break;
					}

					case 16U:
					{
						LZMapType = input.ReadInt32();
						break;
					}

					case 24U:
					{
						LZTableId = input.ReadInt64();
						break;
					}

					case 32U:
					{
						LZSubDeskId = input.ReadInt32();
						break;
					}

					case 40U:
					{
						LZLastValidTime = input.ReadInt64();
						break;
					}

					case 48U:
					{
						LZPos = input.ReadInt32();
						break;
					}

					case 58U:
					{
						DeskName = input.ReadString();
						break;
					}

					case 720U:
					{
						RpcId = input.ReadInt32();
						break;
					}

					// 728 is ActorId's tag in this class only; a sender writing ActorId with 752
					// would have it skipped by the default case.
					case 728U:
					{
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
