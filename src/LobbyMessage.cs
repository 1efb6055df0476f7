/*
 * Protobuf message classes for the hotfix side. Each has a static parser whose factory fetches
 * instances from MessagePool, plus WriteTo, CalculateSize and MergeFrom, which visit the same
 * fields with the same tags. A message's own fields are numbered from 1 and take one-byte tags,
 * while the shared RpcId, Error, Message and ActorId fields sit at field numbers 90, 91, 92 and 93
 * and take two-byte tags. M_Role_Show_Info, M_GiftBag_Discount_Item and ModifyInfoRet are used as
 * field types inside other messages here. MergeFrom resets every field before reading, so parsing
 * replaces an instance's contents rather than merging into them.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>A player as shown to others at a table.</summary>
	[ETModel.Message(10554)]
	public class M_Role_Show_Info : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// The factory fetches instances from MessagePool by type and casts them, as in every
		/// message here. Field initializers run only at construction, so MergeFrom resets each
		/// field itself instead of relying on them.
		/// </summary>
		private static readonly MessageParser<M_Role_Show_Info> _parser = new MessageParser<M_Role_Show_Info>(() => (M_Role_Show_Info)MessagePool.Instance.Fetch(typeof(M_Role_Show_Info)));
		public static MessageParser<M_Role_Show_Info> Parser { get { return _parser; } }

		/// <summary>
		/// Id is an int64 at field 1. As with every scalar here, 0 doubles as "not set" and is not
		/// written.
		/// </summary>
		private long id_;
		public long Id
		{
			get { return id_; }
			set { id_ = value; }
		}

		private string name_ = "";
		public string Name
		{
			get { return name_; }
			// CheckNotNull throws ArgumentNullException on null, so Name, Pic and SignCode are
			// never null and WriteTo and CalculateSize can test Length directly. An empty string
			// is the "not set" value.
			set { name_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string pic_ = "";
		public string Pic
		{
			get { return pic_; }
			set { pic_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// FGold is a long at field 4 (tag 32). Like Id, it is written only when nonzero.
		/// </summary>
		private long fGold_;
		public long FGold
		{
			get { return fGold_; }
			set { fGold_ = value; }
		}

		private int vip_;
		public int Vip
		{
			get { return vip_; }
			set { vip_ = value; }
		}

		/// <summary>
		/// PlayerType and PlayerState are plain int32 values at fields 6 and 7. Nothing here limits
		/// them to a set of codes.
		/// </summary>
		private int playerType_;
		public int PlayerType
		{
			get { return playerType_; }
			set { playerType_ = value; }
		}

		private int playerState_;
		public int PlayerState
		{
			get { return playerState_; }
			set { playerState_ = value; }
		}

		private int headFrame_;
		public int HeadFrame
		{
			get { return headFrame_; }
			set { headFrame_ = value; }
		}

		private string signCode_ = "";
		public string SignCode
		{
			get { return signCode_; }
			set { signCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Emits fields in ascending number, each only when it differs from its default, as a tag
		/// followed by the value. A one-byte tag is (field number &lt;&lt; 3) | wire type: 8 is
		/// field 1 as a varint, 18 is field 2 length-delimited, and 64 is field 8 as a varint.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Id != 0L)
			{
				output.WriteRawTag(8);
				// WriteInt64 writes the long as a varint, so Id 1 takes one byte and any negative
				// Id takes ten.
				output.WriteInt64(Id);
			}
			if (Name.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Name);
			}
			if (Pic.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Pic);
			}
			if (FGold != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(FGold);
			}
			// Int32 values are plain varints, so a negative Vip, PlayerType, PlayerState or
			// HeadFrame costs ten bytes, the same as a negative long.
			if (Vip != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Vip);
			}
			if (PlayerType != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(PlayerType);
			}
			if (PlayerState != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(PlayerState);
			}
			if (HeadFrame != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt32(HeadFrame);
			}
			if (SignCode.Length != 0)
			{
				// 74 is field 9 with wire type 2: 9 << 3 = 72, plus 2.
				output.WriteRawTag(74);
				output.WriteString(SignCode);
			}
		}

		/// <summary>
		/// Must mirror WriteTo condition for condition, because when this message is nested, as
		/// Info or ShowInfo, its result becomes the length prefix written before its bytes.
		/// Example: Id 300 and Name Bob, with all else default, give (1 + 2) + (1 + 1 + 3) = 8
		/// bytes. 300 needs two varint bytes, and a string costs a length byte plus its UTF-8
		/// bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Id != 0L)
			{
				// The leading 1 is the tag byte. All fields here are numbered below 16, so every
				// tag fits in one byte.
				size += 1 + CodedOutputStream.ComputeInt64Size(Id);
			}
			if (Name.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Name);
			}
			if (Pic.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Pic);
			}
			if (FGold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(FGold);
			}
			if (Vip != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Vip);
			}
			if (PlayerType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PlayerType);
			}
			if (PlayerState != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PlayerState);
			}
			if (HeadFrame != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(HeadFrame);
			}
			if (SignCode.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(SignCode);
			}
			return size;
		}

		/// <summary>
		/// Unlike stock protobuf merging, this first resets all nine fields, so fields missing from
		/// the input end up 0 or empty. It then reads tags until ReadTag returns 0, which happens
		/// at the end of the input, or at the end of the entry's length when read as a nested
		/// message.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			id_ = 0L;
			name_ = "";
			pic_ = "";
			fGold_ = 0L;
			vip_ = 0;
			playerType_ = 0;
			playerState_ = 0;
			headFrame_ = 0;
			// Strings reset to empty, not null, matching their initializers so the Length tests
			// keep working after a parse.
			signCode_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags, including a known field sent with another wire type, are
					// skipped and not kept, so writing the instance back out drops them.
					default:
						input.SkipLastField();
						break;
					// If a field appears more than once in the input, the last value read wins.
					case 8:
						Id = input.ReadInt64();
						break;
					case 18:
						// Strings go through the property setter, so a parsed Name passes the same
						// null check as an assigned one.
						Name = input.ReadString();
						break;
					case 26:
						Pic = input.ReadString();
						break;
					case 32:
						FGold = input.ReadInt64();
						break;
					case 40:
						Vip = input.ReadInt32();
						break;
					case 48:
						PlayerType = input.ReadInt32();
						break;
					case 56:
						PlayerState = input.ReadInt32();
						break;
					case 64:
						HeadFrame = input.ReadInt32();
						break;
					case 74:
						SignCode = input.ReadString();
						break;
				}
			}
		}
	}

	[ETModel.Message(10555)]
	public class M2C_Other_Enter_Map : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Holds TableId, Pos and PlayerId at fields 1 to 3 and an optional nested M_Role_Show_Info
		/// at field 4. As an IActorMessage it also carries RpcId and ActorId at fields 90 and 93.
		/// </summary>
		private static readonly MessageParser<M2C_Other_Enter_Map> _parser = new MessageParser<M2C_Other_Enter_Map>(() => (M2C_Other_Enter_Map)MessagePool.Instance.Fetch(typeof(M2C_Other_Enter_Map)));
		public static MessageParser<M2C_Other_Enter_Map> Parser { get { return _parser; } }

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
		/// TableId is a long at field 1 here and in M2C_Other_Leave_Map, but at field 2 in
		/// G2C_Quick_Start.
		/// </summary>
		private long tableId_;
		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		private long playerId_;
		public long PlayerId
		{
			get { return playerId_; }
			set { playerId_ = value; }
		}

		/// <summary>
		/// Null is the "not set" state for Info. WriteTo and CalculateSize test info_ itself, so a
		/// null Info is left out rather than sent as an empty message.
		/// </summary>
		private M_Role_Show_Info info_;
		public M_Role_Show_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		/// <summary>
		/// Own fields 1 to 4 go first and RpcId and ActorId last, which keeps the bytes in
		/// ascending field order.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (TableId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(TableId);
			}
			if (Pos != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Pos);
			}
			if (PlayerId != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(PlayerId);
			}
			// Tag 34 is field 4, length-delimited. WriteMessage writes Info's size as a varint and
			// then Info's own WriteTo output.
			if (info_ != null)
			{
				output.WriteRawTag(34);
				output.WriteMessage(Info);
			}
			if (RpcId != 0)
			{
				// 208, 5 is the two-byte varint of tag 720: (208 - 128) + 5 × 128 = 720 = 90 << 3,
				// which is field 90 as a varint. The 232, 5 below decodes the same way to 744,
				// field 93.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// TableId 9, Pos 1 and RpcId 2 with no Info give (1 + 1) + (1 + 1) + (2 + 1) = 7 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (TableId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
			}
			if (Pos != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
			if (PlayerId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(PlayerId);
			}
			if (info_ != null)
			{
				// ComputeMessageSize includes the length prefix, so an Info whose own size is 10
				// adds 1 + 1 + 10 = 12.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (RpcId != 0)
			{
				// 2 instead of 1, because tags for field numbers of 16 and above need two varint
				// bytes.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// Resets in the same order WriteTo writes, then dispatches on the full tag value, so a
		/// field sent with an unexpected wire type falls to the default branch.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			tableId_ = 0L;
			pos_ = 0;
			playerId_ = 0L;
			// Set to null rather than cleared, so each parse builds a fresh M_Role_Show_Info below
			// instead of reusing the old one.
			info_ = null;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						TableId = input.ReadInt64();
						break;
					case 16:
						Pos = input.ReadInt32();
						break;
					case 24:
						PlayerId = input.ReadInt64();
						break;
					case 34:
						// Created with new, not through MessagePool. ReadMessage runs
						// M_Role_Show_Info.MergeFrom within the entry's length. Since that
						// MergeFrom resets first, a second field-4 entry in one input replaces the
						// first instead of merging with it.
						if (info_ == null)
						{
							info_ = new M_Role_Show_Info();
						}
						input.ReadMessage(info_);
						break;
					// 720 and 744 are the tags WriteTo emits as 208, 5 and 232, 5. ReadTag returns
					// them already decoded.
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10556)]
	public class M2C_Other_Leave_Map : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Only TableId and Pos at fields 1 and 2, plus the actor fields. With everything at 0 it
		/// serializes to zero bytes.
		/// </summary>
		private static readonly MessageParser<M2C_Other_Leave_Map> _parser = new MessageParser<M2C_Other_Leave_Map>(() => (M2C_Other_Leave_Map)MessagePool.Instance.Fetch(typeof(M2C_Other_Leave_Map)));
		public static MessageParser<M2C_Other_Leave_Map> Parser { get { return _parser; } }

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

		private long tableId_;
		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		/// <summary>
		/// Same layout as M2C_Other_Enter_Map for fields 1 and 2, so TableId and Pos keep their
		/// numbers across both types.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (TableId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(TableId);
			}
			// Pos 0 is not written, so a receiver cannot tell Pos 0 from an absent Pos.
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
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// TableId 5 and Pos 2 give (1 + 1) + (1 + 1) = 4 bytes. RpcId 7 would add 2 + 1 = 3 more.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (TableId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
			}
			if (Pos != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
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
		/// Parsing an M2C_Other_Enter_Map body here keeps TableId and Pos, since their numbers and
		/// types match, and the default branch skips its PlayerId and Info.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			tableId_ = 0L;
			pos_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						TableId = input.ReadInt64();
						break;
					case 16:
						Pos = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10557)]
	public class M2C_Other_Enter_Room : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Field numbers differ from M2C_Other_Enter_Map: Pos is 1, PlayerId 2 and the nested
		/// M_Role_Show_Info 3, followed by the int32 fields Nb1Pb 4 and Yumao 5. The two types
		/// therefore cannot read each other's bytes correctly.
		/// </summary>
		private static readonly MessageParser<M2C_Other_Enter_Room> _parser = new MessageParser<M2C_Other_Enter_Room>(() => (M2C_Other_Enter_Room)MessagePool.Instance.Fetch(typeof(M2C_Other_Enter_Room)));
		public static MessageParser<M2C_Other_Enter_Room> Parser { get { return _parser; } }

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

		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		private long playerId_;
		public long PlayerId
		{
			get { return playerId_; }
			set { playerId_ = value; }
		}

		/// <summary>
		/// ShowInfo follows the same null-means-absent rule as Info in M2C_Other_Enter_Map.
		/// </summary>
		private M_Role_Show_Info showInfo_;
		public M_Role_Show_Info ShowInfo
		{
			get { return showInfo_; }
			set { showInfo_ = value; }
		}

		private int nb1Pb_;
		public int Nb1Pb
		{
			get { return nb1Pb_; }
			set { nb1Pb_ = value; }
		}

		private int yumao_;
		public int Yumao
		{
			get { return yumao_; }
			set { yumao_ = value; }
		}

		/// <summary>
		/// Own fields go first in ascending number, then the two-byte-tag actor fields.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Pos != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Pos);
			}
			if (PlayerId != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(PlayerId);
			}
			if (showInfo_ != null)
			{
				// Tag 26 is field 3, length-delimited. The nested message is preceded by its own
				// size.
				output.WriteRawTag(26);
				output.WriteMessage(ShowInfo);
			}
			if (Nb1Pb != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Nb1Pb);
			}
			if (Yumao != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Yumao);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Pos 3, PlayerId 1000 and Yumao 1 give (1 + 1) + (1 + 2) + (1 + 1) = 7 bytes, since 1000
		/// needs two varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Pos != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
			if (PlayerId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(PlayerId);
			}
			if (showInfo_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(ShowInfo);
			}
			if (Nb1Pb != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Nb1Pb);
			}
			if (Yumao != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Yumao);
			}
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
		/// Each case below matches a tag WriteTo emits: 8, 16, 26, 32 and 40 for fields 1 to 5,
		/// then 720 and 744.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			pos_ = 0;
			playerId_ = 0L;
			// Reset to null, so a ShowInfo left by an earlier parse is not carried over.
			showInfo_ = null;
			nb1Pb_ = 0;
			yumao_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Pos = input.ReadInt32();
						break;
					case 16:
						PlayerId = input.ReadInt64();
						break;
					case 26:
						if (showInfo_ == null)
						{
							// Allocated with new on the first field-3 entry. ReadMessage fills it
							// from that entry's bytes only.
							showInfo_ = new M_Role_Show_Info();
						}
						input.ReadMessage(showInfo_);
						break;
					// Tags 32 and 40 are fields 4 and 5 as varints. Nb1Pb and Yumao take any int
					// with no further checks.
					case 32:
						Nb1Pb = input.ReadInt32();
						break;
					case 40:
						Yumao = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10558)]
	public class M2C_Other_Leave_Room : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Holds Pos and a bool BLJ at fields 1 and 2, besides the actor fields.
		/// </summary>
		private static readonly MessageParser<M2C_Other_Leave_Room> _parser = new MessageParser<M2C_Other_Leave_Room>(() => (M2C_Other_Leave_Room)MessagePool.Instance.Fetch(typeof(M2C_Other_Leave_Room)));
		public static MessageParser<M2C_Other_Leave_Room> Parser { get { return _parser; } }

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

		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		/// <summary>
		/// BLJ defaults to false, and false is also the value a receiver sees when the field is
		/// absent.
		/// </summary>
		private bool bLJ_;
		public bool BLJ
		{
			get { return bLJ_; }
			set { bLJ_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Pos != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Pos);
			}
			// False is the default and is not written. True goes out as tag 16 followed by the
			// single byte 1.
			if (BLJ)
			{
				output.WriteRawTag(16);
				output.WriteBool(BLJ);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Pos 2 with BLJ true gives (1 + 1) + (1 + 1) = 4 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Pos != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
			if (BLJ)
			{
				// One tag byte plus one value byte, since a bool always encodes as one byte; no
				// Compute call is needed.
				size += 1 + 1;
			}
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
		/// BLJ resets to false, the same state an unsent BLJ leaves behind.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			pos_ = 0;
			bLJ_ = false;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Pos = input.ReadInt32();
						break;
					case 16:
						// ReadBool treats any nonzero varint as true, so a sender writing 2 still
						// yields true.
						BLJ = input.ReadBool();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10559)]
	public class C2G_Quick_Start : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with no fields of its own. Only RpcId and ActorId travel, so with both at 0
		/// the body is empty.
		/// </summary>
		private static readonly MessageParser<C2G_Quick_Start> _parser = new MessageParser<C2G_Quick_Start>(() => (C2G_Quick_Start)MessagePool.Instance.Fetch(typeof(C2G_Quick_Start)));
		public static MessageParser<C2G_Quick_Start> Parser { get { return _parser; } }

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
		/// RpcId goes before ActorId because field 90 is below field 93, keeping ascending field
		/// order.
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
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// RpcId 1 with ActorId 0 gives 2 + 1 = 3 bytes: two tag bytes and one value byte.
		/// </summary>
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
		/// Resetting both fields first means an instance parsed twice never keeps an old RpcId.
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
					default:
						input.SkipLastField();
						break;
					// Only tags 720 and 744 are read; everything else goes to SkipLastField.
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10560)]
	public class G2C_Quick_Start : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with MapType, TableId and Pos at fields 1 to 3, plus RpcId, Error and Message
		/// at fields 90, 91 and 92. It has no ActorId.
		/// </summary>
		private static readonly MessageParser<G2C_Quick_Start> _parser = new MessageParser<G2C_Quick_Start>(() => (G2C_Quick_Start)MessagePool.Instance.Fetch(typeof(G2C_Quick_Start)));
		public static MessageParser<G2C_Quick_Start> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		/// <summary>
		/// Error is a plain int32 at field 91. 0 is its default and the only value never sent.
		/// </summary>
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

		private int mapType_;
		public int MapType
		{
			get { return mapType_; }
			set { mapType_ = value; }
		}

		private long tableId_;
		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		/// <summary>
		/// MapType, TableId and Pos go out first, then RpcId, Error and Message in field order 90,
		/// 91, 92.
		/// </summary>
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
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				// 216, 5 decodes to 728, field 91 as a varint. Error 0 is left out, so a missing
				// Error reads back as 0.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				// 226, 5 decodes to 738: 92 << 3 = 736, plus wire type 2 for a length-delimited
				// string.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (MapType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MapType);
			}
			if (TableId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
			}
			if (Pos != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			// Error and Message also take two-byte tags. A 20-character ASCII Message adds 2 + 1 +
			// 20 = 23 bytes.
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			mapType_ = 0;
			tableId_ = 0L;
			pos_ = 0;
			rpcId_ = 0;
			error_ = 0;
			// Message returns to empty, not null, which keeps the Length tests in WriteTo and
			// CalculateSize valid.
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						MapType = input.ReadInt32();
						break;
					case 16:
						TableId = input.ReadInt64();
						break;
					case 24:
						Pos = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					// 738 is the decoded form of 226, 5: field 92 with wire type 2.
					case 738:
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	[ETModel.Message(10561)]
	public class C2MH_Enter_RecentGame : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request carrying one int32 GameId at field 1.
		/// </summary>
		private static readonly MessageParser<C2MH_Enter_RecentGame> _parser = new MessageParser<C2MH_Enter_RecentGame>(() => (C2MH_Enter_RecentGame)MessagePool.Instance.Fetch(typeof(C2MH_Enter_RecentGame)));
		public static MessageParser<C2MH_Enter_RecentGame> Parser { get { return _parser; } }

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

		private int gameId_;
		public int GameId
		{
			get { return gameId_; }
			set { gameId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// GameId 0 is left out, so the bytes equal those of a request that never set GameId.
			if (GameId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GameId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// GameId 12 with RpcId 3 gives (1 + 1) + (2 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (GameId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(GameId);
			}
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
		/// GameId resets to 0 first, so an input without field 1 yields GameId 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			gameId_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						GameId = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10562)]
	public class MH2C_Enter_RecentGame : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// Fields are shifted by one against G2C_Quick_Start: GameId takes 1, so MapType, TableId
		/// and Pos move to 2, 3 and 4. Reading one type's bytes as the other puts values in the
		/// wrong properties.
		/// </summary>
		private static readonly MessageParser<MH2C_Enter_RecentGame> _parser = new MessageParser<MH2C_Enter_RecentGame>(() => (MH2C_Enter_RecentGame)MessagePool.Instance.Fetch(typeof(MH2C_Enter_RecentGame)));
		public static MessageParser<MH2C_Enter_RecentGame> Parser { get { return _parser; } }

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

		private int gameId_;
		public int GameId
		{
			get { return gameId_; }
			set { gameId_ = value; }
		}

		private int mapType_;
		public int MapType
		{
			get { return mapType_; }
			set { mapType_ = value; }
		}

		private long tableId_;
		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set { pos_ = value; }
		}

		/// <summary>
		/// GameId, MapType, TableId and Pos go out as fields 1 to 4, before the response fields.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (GameId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GameId);
			}
			if (MapType != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(MapType);
			}
			if (TableId != 0L)
			{
				// TableId is a long here too, so values beyond the int32 range are kept whole.
				output.WriteRawTag(24);
				output.WriteInt64(TableId);
			}
			if (Pos != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Pos);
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
		/// GameId 1, MapType 2, TableId 0 and Pos 4 give 2 + 2 + 0 + 2 = 6 bytes. Each small value
		/// costs a tag byte and a value byte, and the zero TableId costs nothing.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (GameId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(GameId);
			}
			if (MapType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MapType);
			}
			if (TableId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
			}
			if (Pos != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			gameId_ = 0;
			mapType_ = 0;
			tableId_ = 0L;
			pos_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						GameId = input.ReadInt32();
						break;
					case 16:
						MapType = input.ReadInt32();
						break;
					case 24:
						// Field 3 is read as int64 to match WriteInt64 in WriteTo. Changing one
						// without the other would misread larger values.
						TableId = input.ReadInt64();
						break;
					case 32:
						Pos = input.ReadInt32();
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
				}
			}
		}
	}

	[ETModel.Message(10563)]
	public class M2C_Room_Transmit : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Carries one string, Msg, at field 1. Its tag 10 is 1 &lt;&lt; 3 plus wire type 2.
		/// </summary>
		private static readonly MessageParser<M2C_Room_Transmit> _parser = new MessageParser<M2C_Room_Transmit>(() => (M2C_Room_Transmit)MessagePool.Instance.Fetch(typeof(M2C_Room_Transmit)));
		public static MessageParser<M2C_Room_Transmit> Parser { get { return _parser; } }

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
		/// Msg is the only payload field, and nothing here inspects or limits its content.
		/// </summary>
		private string msg_ = "";
		public string Msg
		{
			get { return msg_; }
			set { msg_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Msg.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Msg);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// An empty Msg is not written and reads back as empty, never null.
			if (Msg.Length != 0)
			{
				// ComputeStringSize counts UTF-8 bytes, not characters. A Msg of two three-byte
				// characters costs 1 + 1 + 6 = 8 bytes with its tag.
				size += 1 + CodedOutputStream.ComputeStringSize(Msg);
			}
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
		/// Msg resets to empty first, so a message without field 1 leaves Msg empty.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			msg_ = "";
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						Msg = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10564)]
	public class C2MAP_AwardNotice_Ack : Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// Implements IActorMapMessage instead of IActorRequest, but its wire shape is the usual
		/// one: a long Id at field 1 plus the shared RpcId and ActorId.
		/// </summary>
		private static readonly MessageParser<C2MAP_AwardNotice_Ack> _parser = new MessageParser<C2MAP_AwardNotice_Ack>(() => (C2MAP_AwardNotice_Ack)MessagePool.Instance.Fetch(typeof(C2MAP_AwardNotice_Ack)));
		public static MessageParser<C2MAP_AwardNotice_Ack> Parser { get { return _parser; } }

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
		/// Id is a long at field 1 and the only payload field.
		/// </summary>
		private long id_;
		public long Id
		{
			get { return id_; }
			set { id_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Id is a plain varint although it is a long, so a negative Id always takes ten bytes.
			if (Id != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Id != 0L)
			{
				// Id 1 gives 1 + 1 = 2 bytes, while Id -1 gives 1 + 10 = 11.
				size += 1 + CodedOutputStream.ComputeInt64Size(Id);
			}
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
		/// Only tags 8, 720 and 744 are read, and Id resets to 0L first.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			id_ = 0L;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Id = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10565)]
	public class M2C_Game_DropItem : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// The parser factory and the codec below are static, so every M2C_Game_DropItem shares
		/// them.
		/// </summary>
		private static readonly MessageParser<M2C_Game_DropItem> _parser = new MessageParser<M2C_Game_DropItem>(() => (M2C_Game_DropItem)MessagePool.Instance.Fetch(typeof(M2C_Game_DropItem)));
		public static MessageParser<M2C_Game_DropItem> Parser { get { return _parser; } }

		/// <summary>
		/// Uses tag 10 (field 1, length-delimited). Each M_Good_Item is written as its own tagged,
		/// length-prefixed entry and read back with M_Good_Item.Parser.
		/// </summary>
		private static readonly FieldCodec<M_Good_Item> _repeated_items_codec = FieldCodec.ForMessage(10, M_Good_Item.Parser);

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
		/// Starts as an empty list, and WriteTo, CalculateSize and MergeFrom use it without a null
		/// check, so Items must not be set to null.
		/// </summary>
		private RepeatedField<M_Good_Item> items_ = new RepeatedField<M_Good_Item>();
		public RepeatedField<M_Good_Item> Items
		{
			get { return items_; }
			set { items_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Writes one entry per item, in list order, and nothing for an empty list, so it needs
			// no condition around it.
			items_.WriteTo(output, _repeated_items_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// Adds each entry's tag, length prefix and body. Two items whose bodies are 4 and 6
			// bytes add (1 + 1 + 4) + (1 + 1 + 6) = 14.
			size += items_.CalculateSize(_repeated_items_codec);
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
			// Clears the existing list in place instead of replacing it, so a reference to Items
			// taken before parsing sees the refilled list.
			items_.Clear();
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						// Appends one item per field-1 entry, in arrival order.
						items_.AddEntriesFrom(input, _repeated_items_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10566)]
	public class G2C_Rewardss_Actor_Message : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Wraps one nested M_Rewardss at field 1 (tag 10), beside the actor fields.
		/// </summary>
		private static readonly MessageParser<G2C_Rewardss_Actor_Message> _parser = new MessageParser<G2C_Rewardss_Actor_Message>(() => (G2C_Rewardss_Actor_Message)MessagePool.Instance.Fetch(typeof(G2C_Rewardss_Actor_Message)));
		public static MessageParser<G2C_Rewardss_Actor_Message> Parser { get { return _parser; } }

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
		/// Null is the "not set" state, and WriteTo and CalculateSize both test rewardss_ before
		/// touching it.
		/// </summary>
		private M_Rewardss rewardss_;
		public M_Rewardss Rewardss
		{
			get { return rewardss_; }
			set { rewardss_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// A null Rewardss is left out. When present, its own CalculateSize supplies the length
			// prefix written before it.
			if (rewardss_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Rewardss);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// A present Rewardss adds one tag byte, its length prefix and its body, so a 5-byte body
		/// adds 1 + 1 + 5 = 7.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (rewardss_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Rewardss);
			}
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
			// Reset to null, so each parse that contains field 1 builds a new M_Rewardss.
			rewardss_ = null;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						// Created with new on the first field-1 entry, then filled by ReadMessage
						// within that entry's length.
						if (rewardss_ == null)
						{
							rewardss_ = new M_Rewardss();
						}
						input.ReadMessage(rewardss_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10567)]
	public class C2G_JJJ_INFO : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// Same wire shape as C2G_Quick_Start: no fields of its own, so for equal RpcId and ActorId
		/// the two produce identical bytes and differ only by type.
		/// </summary>
		private static readonly MessageParser<C2G_JJJ_INFO> _parser = new MessageParser<C2G_JJJ_INFO>(() => (C2G_JJJ_INFO)MessagePool.Instance.Fetch(typeof(C2G_JJJ_INFO)));
		public static MessageParser<C2G_JJJ_INFO> Parser { get { return _parser; } }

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
				output.WriteRawTag(232, 5);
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
			// ActorId 1 << 32 needs five varint bytes, so it adds 2 + 5 = 7.
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// Reads only the two actor tags and skips all others.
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
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10568)]
	public class C2G_Order_Test : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with an int32 OrderId at field 1 and a string ProductId at field 2.
		/// </summary>
		private static readonly MessageParser<C2G_Order_Test> _parser = new MessageParser<C2G_Order_Test>(() => (C2G_Order_Test)MessagePool.Instance.Fetch(typeof(C2G_Order_Test)));
		public static MessageParser<C2G_Order_Test> Parser { get { return _parser; } }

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
		/// OrderId is an int32 and ProductId a string. Both are written only when not at their
		/// default.
		/// </summary>
		private int orderId_;
		public int OrderId
		{
			get { return orderId_; }
			set { orderId_ = value; }
		}

		private string productId_ = "";
		public string ProductId
		{
			get { return productId_; }
			set { productId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// OrderId 0 is left out, while a negative OrderId costs ten bytes.
			if (OrderId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(OrderId);
			}
			if (ProductId.Length != 0)
			{
				// Tag 18 is field 2, length-delimited. An empty ProductId leaves the field out.
				output.WriteRawTag(18);
				output.WriteString(ProductId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// OrderId 42 and a 10-character ASCII ProductId give (1 + 1) + (1 + 1 + 10) = 14 bytes
		/// before the actor fields.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (OrderId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(OrderId);
			}
			if (ProductId.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ProductId);
			}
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
			orderId_ = 0;
			// Reset to empty, so a ProductId absent from the input reads as empty.
			productId_ = "";
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						OrderId = input.ReadInt32();
						break;
					case 18:
						ProductId = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10569)]
	public class G2C_Order_Test : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with only RpcId, Error and Message, so Error and Message alone carry its
		/// outcome.
		/// </summary>
		private static readonly MessageParser<G2C_Order_Test> _parser = new MessageParser<G2C_Order_Test>(() => (G2C_Order_Test)MessagePool.Instance.Fetch(typeof(G2C_Order_Test)));
		public static MessageParser<G2C_Order_Test> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			// A reply with Error 0 and an empty Message costs only the RpcId bytes, for example 2
			// + 1 = 3 when RpcId is 9.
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
			return size;
		}

		/// <summary>
		/// Message resets to empty before reading, so an absent Message is empty and not left over
		/// from before.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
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
				}
			}
		}
	}

	[ETModel.Message(10570)]
	public class C2MH_GiftBag_Discount_Info : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with one int32 Type at field 1.
		/// </summary>
		private static readonly MessageParser<C2MH_GiftBag_Discount_Info> _parser = new MessageParser<C2MH_GiftBag_Discount_Info>(() => (C2MH_GiftBag_Discount_Info)MessagePool.Instance.Fetch(typeof(C2MH_GiftBag_Discount_Info)));
		public static MessageParser<C2MH_GiftBag_Discount_Info> Parser { get { return _parser; } }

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

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Type 0 writes nothing, so the receiver sees Type 0 whether it was set or not.
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Type 2 and RpcId 5 give (1 + 1) + (2 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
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
		/// Reads tag 8 into Type, plus the two actor tags; all others are skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			type_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Type = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10571)]
	public class MH2C_GiftBag_Discount_Info : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_GiftBag_Discount_Info> _parser = new MessageParser<MH2C_GiftBag_Discount_Info>(() => (MH2C_GiftBag_Discount_Info)MessagePool.Instance.Fetch(typeof(MH2C_GiftBag_Discount_Info)));
		public static MessageParser<MH2C_GiftBag_Discount_Info> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 18 is field 2, length-delimited. Each M_GiftBag_Discount_Item in Info goes out as a
		/// separate entry under it.
		/// </summary>
		private static readonly FieldCodec<M_GiftBag_Discount_Item> _repeated_info_codec = FieldCodec.ForMessage(18, M_GiftBag_Discount_Item.Parser);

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

		/// <summary>
		/// State is a plain int32 at field 1, written before the Info list.
		/// </summary>
		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Like Items in M2C_Game_DropItem, Info starts empty and is used without null checks, so
		/// it must not be set to null.
		/// </summary>
		private RepeatedField<M_GiftBag_Discount_Item> info_ = new RepeatedField<M_GiftBag_Discount_Item>();
		public RepeatedField<M_GiftBag_Discount_Item> Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// Placed between State and RpcId so fields go out in ascending number. MergeFrom
			// accepts them in any order.
			info_.WriteTo(output, _repeated_info_codec);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			// Two items, each with Type 1, Num 2 and TotalNum 3, have 6-byte bodies, so together
			// they add (1 + 1 + 6) × 2 = 16 bytes.
			size += info_.CalculateSize(_repeated_info_codec);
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			// Cleared so the list holds only this input's items.
			info_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
						break;
					case 18:
						// Parses one M_GiftBag_Discount_Item per field-2 entry with that type's
						// parser and appends it.
						info_.AddEntriesFrom(input, _repeated_info_codec);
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
				}
			}
		}
	}

	[ETModel.Message(10572)]
	public class C2MH_GiftBag_Discount_Record : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// Another request with no fields of its own. For the same RpcId and ActorId, its bytes
		/// match C2G_Quick_Start and C2G_JJJ_INFO.
		/// </summary>
		private static readonly MessageParser<C2MH_GiftBag_Discount_Record> _parser = new MessageParser<C2MH_GiftBag_Discount_Record>(() => (C2MH_GiftBag_Discount_Record)MessagePool.Instance.Fetch(typeof(C2MH_GiftBag_Discount_Record)));
		public static MessageParser<C2MH_GiftBag_Discount_Record> Parser { get { return _parser; } }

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
		/// Writes nothing when RpcId and ActorId are both 0.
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
				output.WriteRawTag(232, 5);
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
		/// With no fields of its own, it skips every tag other than 720 and 744.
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
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10573)]
	public class M_GiftBag_Discount_Item : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// A list entry of MH2C_GiftBag_Discount_Info.Info. It implements plain IMessage and has
		/// only Type, Num and TotalNum at fields 1 to 3, with no RpcId, ActorId, Error or Message.
		/// </summary>
		private static readonly MessageParser<M_GiftBag_Discount_Item> _parser = new MessageParser<M_GiftBag_Discount_Item>(() => (M_GiftBag_Discount_Item)MessagePool.Instance.Fetch(typeof(M_GiftBag_Discount_Item)));
		public static MessageParser<M_GiftBag_Discount_Item> Parser { get { return _parser; } }

		/// <summary>
		/// Type, Num and TotalNum are all int32, so negative values cost ten bytes each.
		/// </summary>
		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		private int num_;
		public int Num
		{
			get { return num_; }
			set { num_ = value; }
		}

		private int totalNum_;
		public int TotalNum
		{
			get { return totalNum_; }
			set { totalNum_ = value; }
		}

		/// <summary>
		/// No relation between Num and TotalNum is checked. Each is written only when nonzero.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			if (Num != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Num);
			}
			if (TotalNum != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(TotalNum);
			}
		}

		/// <summary>
		/// Type 1, Num 0 and TotalNum 5 give 2 + 0 + 2 = 4 bytes. That is the length the enclosing
		/// codec writes before this entry.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Num != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Num);
			}
			if (TotalNum != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TotalNum);
			}
			return size;
		}

		/// <summary>
		/// When read as a list entry, ReadTag returns 0 at the end of this entry's length, so the
		/// loop stops without consuming the next entry.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			type_ = 0;
			num_ = 0;
			totalNum_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Type = input.ReadInt32();
						break;
					case 16:
						Num = input.ReadInt32();
						break;
					case 24:
						TotalNum = input.ReadInt32();
						break;
				}
			}
		}
	}

	[ETModel.Message(10574)]
	public class C2MH_Info_CollectKeys : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request made of RpcId and ActorId only.
		/// </summary>
		private static readonly MessageParser<C2MH_Info_CollectKeys> _parser = new MessageParser<C2MH_Info_CollectKeys>(() => (C2MH_Info_CollectKeys)MessagePool.Instance.Fetch(typeof(C2MH_Info_CollectKeys)));
		public static MessageParser<C2MH_Info_CollectKeys> Parser { get { return _parser; } }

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
		/// RpcId then ActorId, each only when nonzero.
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
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// An all-default instance returns 0 and writes nothing.
		/// </summary>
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
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10575)]
	public class MH2C_Info_CollectKeys : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Info_CollectKeys> _parser = new MessageParser<MH2C_Info_CollectKeys>(() => (MH2C_Info_CollectKeys)MessagePool.Instance.Fetch(typeof(MH2C_Info_CollectKeys)));
		public static MessageParser<MH2C_Info_CollectKeys> Parser { get { return _parser; } }

		/// <summary>
		/// ForInt32 with tag 34 (field 4, wire type 2) makes Index packed: all values go in one
		/// length-delimited block of varints.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_index_codec = FieldCodec.ForInt32(34);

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// EndTime is a long written as a varint. No unit or range is enforced here.
		/// </summary>
		private long endTime_;
		public long EndTime
		{
			get { return endTime_; }
			set { endTime_ = value; }
		}

		/// <summary>
		/// Num is an int32 at field 3. Nothing here ties it to the length of Index.
		/// </summary>
		private int num_;
		public int Num
		{
			get { return num_; }
			set { num_ = value; }
		}

		/// <summary>
		/// Starts empty and must not be set to null, for the same reason as the message lists
		/// above.
		/// </summary>
		private RepeatedField<int> index_ = new RepeatedField<int>();
		public RepeatedField<int> Index
		{
			get { return index_; }
			set { index_ = value; }
		}

		/// <summary>
		/// State, EndTime and Num go out as fields 1 to 3, then the packed Index block, then the
		/// response fields.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (EndTime != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(EndTime);
			}
			if (Num != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Num);
			}
			// Writes nothing for an empty list. Otherwise it writes tag 34, the total byte length,
			// then each value as a varint.
			index_.WriteTo(output, _repeated_index_codec);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (EndTime != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (Num != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Num);
			}
			// Index {1, 2, 300} gives 1 + 1 + (1 + 1 + 2) = 6 bytes: the tag, the length 4, then
			// varints of 1, 1 and 2 bytes.
			size += index_.CalculateSize(_repeated_index_codec);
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			endTime_ = 0L;
			num_ = 0;
			// Clears Index in place. As with the other lists, it is not replaced during parsing.
			index_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
						break;
					case 16:
						EndTime = input.ReadInt64();
						break;
					case 24:
						Num = input.ReadInt32();
						break;
					// Both tags land here. 34 is the packed form WriteTo emits, and 32 is field 4
					// sent one varint per tag, which AddEntriesFrom also accepts, so either
					// encoding of Index parses.
					case 32:
					case 34:
						index_.AddEntriesFrom(input, _repeated_index_codec);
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
				}
			}
		}
	}

	[ETModel.Message(10576)]
	public class C2MH_MinimumFund_Get : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with no fields of its own, only RpcId and ActorId.
		/// </summary>
		private static readonly MessageParser<C2MH_MinimumFund_Get> _parser = new MessageParser<C2MH_MinimumFund_Get>(() => (C2MH_MinimumFund_Get)MessagePool.Instance.Fetch(typeof(C2MH_MinimumFund_Get)));
		public static MessageParser<C2MH_MinimumFund_Get> Parser { get { return _parser; } }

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
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// RpcId 300 needs two varint bytes, so it adds 2 + 2 = 4.
		/// </summary>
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
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10577)]
	public class MH2C_MinimumFund_Get : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with an int32 State at field 1 and a long Gold at field 2.
		/// </summary>
		private static readonly MessageParser<MH2C_MinimumFund_Get> _parser = new MessageParser<MH2C_MinimumFund_Get>(() => (MH2C_MinimumFund_Get)MessagePool.Instance.Fetch(typeof(MH2C_MinimumFund_Get)));
		public static MessageParser<MH2C_MinimumFund_Get> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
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
		/// State 1 and Gold 1,000,000 give (1 + 1) + (1 + 3) = 6 bytes, since 1,000,000 lies below
		/// 2^21 and needs three varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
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
			return size;
		}

		/// <summary>
		/// State and Gold reset to 0 first, so a reply missing either reads it as 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			gold_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
						break;
					case 16:
						// Read as int64 to match WriteInt64, so Gold keeps values beyond the int32
						// range.
						Gold = input.ReadInt64();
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
				}
			}
		}
	}

	[ETModel.Message(10578)]
	public class C2MH_MonthlyCard_Daily_Get : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// Carries nothing but RpcId and ActorId.
		/// </summary>
		private static readonly MessageParser<C2MH_MonthlyCard_Daily_Get> _parser = new MessageParser<C2MH_MonthlyCard_Daily_Get>(() => (C2MH_MonthlyCard_Daily_Get)MessagePool.Instance.Fetch(typeof(C2MH_MonthlyCard_Daily_Get)));
		public static MessageParser<C2MH_MonthlyCard_Daily_Get> Parser { get { return _parser; } }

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
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// An all-default request sizes and writes to zero bytes.
		/// </summary>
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
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10579)]
	public class MH2C_MonthlyCard_Daily_Get : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with a single int32 State at field 1. Actor_ReturnWithState and
		/// MH2C_Sign_7Day have the same wire shape.
		/// </summary>
		private static readonly MessageParser<MH2C_MonthlyCard_Daily_Get> _parser = new MessageParser<MH2C_MonthlyCard_Daily_Get>(() => (MH2C_MonthlyCard_Daily_Get)MessagePool.Instance.Fetch(typeof(MH2C_MonthlyCard_Daily_Get)));
		public static MessageParser<MH2C_MonthlyCard_Daily_Get> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// State at field 1 precedes the three response fields.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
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
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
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
			return size;
		}

		/// <summary>
		/// State resets to 0 first, so a missing State reads as 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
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
				}
			}
		}
	}

	[ETModel.Message(10580)]
	public class MH2C_MonthlyCard_Info : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// Although it implements IActorResponse like the others, it carries three longs,
		/// TimeStamp1 to TimeStamp3, at fields 1 to 3. Nothing here relates them to each other.
		/// </summary>
		private static readonly MessageParser<MH2C_MonthlyCard_Info> _parser = new MessageParser<MH2C_MonthlyCard_Info>(() => (MH2C_MonthlyCard_Info)MessagePool.Instance.Fetch(typeof(MH2C_MonthlyCard_Info)));
		public static MessageParser<MH2C_MonthlyCard_Info> Parser { get { return _parser; } }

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

		private long timeStamp1_;
		public long TimeStamp1
		{
			get { return timeStamp1_; }
			set { timeStamp1_ = value; }
		}

		private long timeStamp2_;
		public long TimeStamp2
		{
			get { return timeStamp2_; }
			set { timeStamp2_ = value; }
		}

		private long timeStamp3_;
		public long TimeStamp3
		{
			get { return timeStamp3_; }
			set { timeStamp3_ = value; }
		}

		/// <summary>
		/// TimeStamp1 to TimeStamp3 take tags 8, 16 and 24: fields 1 to 3 as varints.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (TimeStamp1 != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(TimeStamp1);
			}
			if (TimeStamp2 != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(TimeStamp2);
			}
			if (TimeStamp3 != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(TimeStamp3);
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
			// A TimeStamp1 of 1,000,000,000 needs five varint bytes, since it is above 2^28, so
			// the field adds 1 + 5 = 6.
			if (TimeStamp1 != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp1);
			}
			if (TimeStamp2 != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp2);
			}
			if (TimeStamp3 != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp3);
			}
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			timeStamp1_ = 0L;
			timeStamp2_ = 0L;
			timeStamp3_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						TimeStamp1 = input.ReadInt64();
						break;
					case 16:
						TimeStamp2 = input.ReadInt64();
						break;
					case 24:
						TimeStamp3 = input.ReadInt64();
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
				}
			}
		}
	}

	[ETModel.Message(10581)]
	public class C2MH_Sign_7Day : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with no fields of its own; its body is only RpcId and ActorId.
		/// </summary>
		private static readonly MessageParser<C2MH_Sign_7Day> _parser = new MessageParser<C2MH_Sign_7Day>(() => (C2MH_Sign_7Day)MessagePool.Instance.Fetch(typeof(C2MH_Sign_7Day)));
		public static MessageParser<C2MH_Sign_7Day> Parser { get { return _parser; } }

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
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// RpcId 1 and ActorId 1 give (2 + 1) + (2 + 1) = 6 bytes.
		/// </summary>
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
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10582)]
	public class MH2C_Sign_7Day : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with a single int32 State at field 1.
		/// </summary>
		private static readonly MessageParser<MH2C_Sign_7Day> _parser = new MessageParser<MH2C_Sign_7Day>(() => (MH2C_Sign_7Day)MessagePool.Instance.Fetch(typeof(MH2C_Sign_7Day)));
		public static MessageParser<MH2C_Sign_7Day> Parser { get { return _parser; } }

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

		/// <summary>
		/// State is an int32 at field 1 and the only payload field.
		/// </summary>
		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// A State of 0 is not sent, so 0 is both the default and the value a receiver sees
			// when State is missing.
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

		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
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
			return size;
		}

		/// <summary>
		/// Only tags 8, 720, 728 and 738 are read; others are skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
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
				}
			}
		}
	}

	[ETModel.Message(10583)]
	public class C2MH_VipGiftBag_Get : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with one int32 Vip at field 1.
		/// </summary>
		private static readonly MessageParser<C2MH_VipGiftBag_Get> _parser = new MessageParser<C2MH_VipGiftBag_Get>(() => (C2MH_VipGiftBag_Get)MessagePool.Instance.Fetch(typeof(C2MH_VipGiftBag_Get)));
		public static MessageParser<C2MH_VipGiftBag_Get> Parser { get { return _parser; } }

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
		/// Vip is the only payload field, an int32 at field 1.
		/// </summary>
		private int vip_;
		public int Vip
		{
			get { return vip_; }
			set { vip_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Vip 0 writes nothing, so the receiver reads Vip 0 for an unset value.
			if (Vip != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Vip);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Vip 5 with RpcId 2 gives (1 + 1) + (2 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Vip != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Vip);
			}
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
			vip_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Vip = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10584)]
	public class MH2C_VipGiftBag_Get : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with State, VipGiftBag and TotalHeadFrame as int32 fields 1 to 3.
		/// </summary>
		private static readonly MessageParser<MH2C_VipGiftBag_Get> _parser = new MessageParser<MH2C_VipGiftBag_Get>(() => (MH2C_VipGiftBag_Get)MessagePool.Instance.Fetch(typeof(MH2C_VipGiftBag_Get)));
		public static MessageParser<MH2C_VipGiftBag_Get> Parser { get { return _parser; } }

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

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		private int vipGiftBag_;
		public int VipGiftBag
		{
			get { return vipGiftBag_; }
			set { vipGiftBag_ = value; }
		}

		private int totalHeadFrame_;
		public int TotalHeadFrame
		{
			get { return totalHeadFrame_; }
			set { totalHeadFrame_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (VipGiftBag != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(VipGiftBag);
			}
			if (TotalHeadFrame != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(TotalHeadFrame);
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
		/// State 1, VipGiftBag 0 and TotalHeadFrame 200 give 2 + 0 + (1 + 2) = 5 bytes, since 200
		/// is above 127 and needs two varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (VipGiftBag != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(VipGiftBag);
			}
			if (TotalHeadFrame != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TotalHeadFrame);
			}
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
			return size;
		}

		/// <summary>
		/// All six fields reset first. Tags 8, 16 and 24 map to State, VipGiftBag and
		/// TotalHeadFrame.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			vipGiftBag_ = 0;
			totalHeadFrame_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
						break;
					case 16:
						VipGiftBag = input.ReadInt32();
						break;
					case 24:
						TotalHeadFrame = input.ReadInt32();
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
				}
			}
		}
	}

	/// <summary>Uploads a head icon (its name and image bytes); answered by Actor_ReturnWithState.</summary>
	[ETModel.Message(10585)]
	public class C2MH_Upload_Icon : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Upload_Icon> _parser = new MessageParser<C2MH_Upload_Icon>(() => (C2MH_Upload_Icon)MessagePool.Instance.Fetch(typeof(C2MH_Upload_Icon)));
		public static MessageParser<C2MH_Upload_Icon> Parser { get { return _parser; } }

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
		/// HeadIcon is a string at field 1. Empty means not set and is not written.
		/// </summary>
		private string headIcon_ = "";
		public string HeadIcon
		{
			get { return headIcon_; }
			set { headIcon_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Defaults to ByteString.Empty and rejects null in the setter, so WriteTo and
		/// CalculateSize can test Buffers.Length directly.
		/// </summary>
		private ByteString buffers_ = ByteString.Empty;
		public ByteString Buffers
		{
			get { return buffers_; }
			set { buffers_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// HeadIcon is field 1 (tag 10) and Buffers field 2 (tag 18); both are
			// length-delimited.
			if (HeadIcon.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(HeadIcon);
			}
			// Written as a length prefix followed by the raw bytes. Empty Buffers are left out.
			if (Buffers.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteBytes(Buffers);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (HeadIcon.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(HeadIcon);
			}
			if (Buffers.Length != 0)
			{
				// A 5,000-byte image costs 1 + 2 + 5000 = 5003 bytes, since the length 5000 needs
				// two varint bytes.
				size += 1 + CodedOutputStream.ComputeBytesSize(Buffers);
			}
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
			headIcon_ = "";
			// Reset to ByteString.Empty, not null, so the Length checks stay valid after parsing.
			buffers_ = ByteString.Empty;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						HeadIcon = input.ReadString();
						break;
					case 18:
						Buffers = input.ReadBytes();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10586)]
	public class Actor_ReturnWithState : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with one int32 State at field 1, beside RpcId, Error and Message.
		/// </summary>
		private static readonly MessageParser<Actor_ReturnWithState> _parser = new MessageParser<Actor_ReturnWithState>(() => (Actor_ReturnWithState)MessagePool.Instance.Fetch(typeof(Actor_ReturnWithState)));
		public static MessageParser<Actor_ReturnWithState> Parser { get { return _parser; } }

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

		/// <summary>
		/// State is an int32 at field 1. RpcId, Error and Message follow at fields 90 to 92.
		/// </summary>
		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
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
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// State 3 with RpcId 4 and Error 0 gives (1 + 1) + (2 + 1) = 5 bytes.
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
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
			return size;
		}

		/// <summary>
		/// State, RpcId, Error and Message reset first, so a response with no fields reads as all
		/// zeros and an empty Message.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						State = input.ReadInt32();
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
				}
			}
		}
	}

	[ETModel.Message(10587)]
	public class C2MH_Modify_FacebookNickName : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// A request with one string NickName at field 1.
		/// </summary>
		private static readonly MessageParser<C2MH_Modify_FacebookNickName> _parser = new MessageParser<C2MH_Modify_FacebookNickName>(() => (C2MH_Modify_FacebookNickName)MessagePool.Instance.Fetch(typeof(C2MH_Modify_FacebookNickName)));
		public static MessageParser<C2MH_Modify_FacebookNickName> Parser { get { return _parser; } }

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

		private string nickName_ = "";
		public string NickName
		{
			get { return nickName_; }
			set { nickName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (NickName.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(NickName);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (NickName.Length != 0)
			{
				// A 6-character ASCII NickName adds 1 + 1 + 6 = 8 bytes.
				size += 1 + CodedOutputStream.ComputeStringSize(NickName);
			}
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
		/// NickName resets to empty, and the setter rejects null, so NickName holds a string after
		/// any parse.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			nickName_ = "";
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						NickName = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10588)]
	public class MH2C_Modify_FacebookNickName : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with a ModifyInfoRet State at field 1 and an int32 RemainedNum at field 2.
		/// </summary>
		private static readonly MessageParser<MH2C_Modify_FacebookNickName> _parser = new MessageParser<MH2C_Modify_FacebookNickName>(() => (MH2C_Modify_FacebookNickName)MessagePool.Instance.Fetch(typeof(MH2C_Modify_FacebookNickName)));
		public static MessageParser<MH2C_Modify_FacebookNickName> Parser { get { return _parser; } }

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

		/// <summary>
		/// 0 is ESuccess, so an absent State reads back as ESuccess.
		/// </summary>
		private ModifyInfoRet state_ = 0;
		public ModifyInfoRet State
		{
			get { return state_; }
			set { state_ = value; }
		}

		private int remainedNum_;
		public int RemainedNum
		{
			get { return remainedNum_; }
			set { remainedNum_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				// Enums go out as their int value. ESuccess, being 0, is never written, so a
				// receiver sees ESuccess for a missing field.
				output.WriteEnum((int)State);
			}
			if (RemainedNum != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(RemainedNum);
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
			if (State != 0)
			{
				// EGoldNoEnough costs 1 + 1 = 2 bytes. ComputeEnumSize sizes the int value like an
				// int32 varint.
				size += 1 + CodedOutputStream.ComputeEnumSize((int)State);
			}
			if (RemainedNum != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainedNum);
			}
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Setting 0 puts State back to ESuccess.
			state_ = 0;
			remainedNum_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						// The cast keeps any int, so a value other than ESuccess, EGoldNoEnough or
						// ENickNameExist is stored as an unnamed ModifyInfoRet value rather than
						// rejected.
						State = (ModifyInfoRet)input.ReadEnum();
						break;
					case 16:
						RemainedNum = input.ReadInt32();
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
				}
			}
		}
	}

	[ETModel.Message(10589)]
	public class G2C_Modify_Info : Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// A response with a ModifyInfoRet State at field 1, and Type (a long), Value (a string),
		/// Value2 and RemainedNum at fields 2 to 5. RemainedNum sits at field 5 here but at field 2
		/// in the other ModifyInfoRet response above.
		/// </summary>
		private static readonly MessageParser<G2C_Modify_Info> _parser = new MessageParser<G2C_Modify_Info>(() => (G2C_Modify_Info)MessagePool.Instance.Fetch(typeof(G2C_Modify_Info)));
		public static MessageParser<G2C_Modify_Info> Parser { get { return _parser; } }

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

		private ModifyInfoRet state_ = 0;
		public ModifyInfoRet State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Type is a long at field 2 (tag 16), while RemainedNum is an int32 at field 5 (tag 40).
		/// </summary>
		private long type_;
		public long Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		/// <summary>
		/// Value rejects null, so it resets to empty and never to null.
		/// </summary>
		private string value_ = "";
		public string Value
		{
			get { return value_; }
			set { value_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int value2_;
		public int Value2
		{
			get { return value2_; }
			set { value2_ = value; }
		}

		private int remainedNum_;
		public int RemainedNum
		{
			get { return remainedNum_; }
			set { remainedNum_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteEnum((int)State);
			}
			if (Type != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Type);
			}
			// Value is length-delimited at field 3 (tag 26). Value2 is a separate int32 at field
			// 4.
			if (Value.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Value);
			}
			if (Value2 != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Value2);
			}
			if (RemainedNum != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(RemainedNum);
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
		/// State ENickNameExist, Type 1 and a Value of 3 ASCII characters give (1 + 1) + (1 + 1) +
		/// (1 + 1 + 3) = 9 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeEnumSize((int)State);
			}
			if (Type != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Type);
			}
			if (Value.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Value);
			}
			if (Value2 != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Value2);
			}
			if (RemainedNum != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(RemainedNum);
			}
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
			return size;
		}

		/// <summary>
		/// Eight fields reset. Value and Message return to empty strings so their Length tests stay
		/// valid.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			type_ = 0L;
			value_ = "";
			value2_ = 0;
			remainedNum_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						// The same unchecked cast as in the response above, so values outside the
						// three named ones are kept as numbers.
						State = (ModifyInfoRet)input.ReadEnum();
						break;
					case 16:
						Type = input.ReadInt64();
						break;
					case 26:
						Value = input.ReadString();
						break;
					case 32:
						Value2 = input.ReadInt32();
						break;
					case 40:
						RemainedNum = input.ReadInt32();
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
				}
			}
		}
	}

	/// <summary>The outcome of a profile change.</summary>
	public enum ModifyInfoRet
	{
		/// <summary>
		/// 0 is the protobuf default, so ESuccess is what both responses report when State was not
		/// sent.
		/// </summary>
		ESuccess = 0,
		/// <summary>
		/// EGoldNoEnough and ENickNameExist are nonzero, so they are always written when set.
		/// </summary>
		EGoldNoEnough = 1,
		ENickNameExist = 2,
	}
}
