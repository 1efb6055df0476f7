/*
 * Defines a thirteen-field protobuf record, TableAnnouncement, and two wrappers that carry one
 * instance of it as field 1 together with RpcId; one wrapper also carries ActorId. All three
 * serialize by hand with Google.Protobuf coded streams. WriteTo skips zero and empty values,
 * CalculateSize counts the same bytes, and MergeFrom resets every field before reading tags until
 * ReadTag returns 0. The wrappers hand any previous TableAnnouncement back to MessagePool before
 * decoding, and every Parser gets its instances from MessagePool.Instance.Fetch.
 */
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(10130)]
	public class TableAnnouncement : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<TableAnnouncement> _parser = new MessageParser<TableAnnouncement>(() => (TableAnnouncement)MessagePool.Instance.Fetch(typeof(TableAnnouncement)));
		public static MessageParser<TableAnnouncement> Parser { get { return _parser; } }

		/// <summary>
		/// Fields 1 to 13 all have one-byte tags because every field number is at most 15. Integer
		/// fields use wire type 0 and strings use wire type 2.
		/// </summary>
		private int type_;
		/// <summary>
		/// String fields start as empty, not null, and their setters reject null, so Length can be
		/// read without a null check.
		/// </summary>
		private string name_ = "";
		private string deskName_ = "";
		private int subDeskId_;
		private int fishId_;
		private int wanFaId_;
		private long jinbi_;
		private long multiple_;
		private long accountId_;
		private string icon_ = "";
		private int vip_;
		private int playerState_;
		private int headFrame_;

		public int Type { get { return type_; } set { type_ = value; } }
		public string Name { get { return name_; } set { name_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public string DeskName { get { return deskName_; } set { deskName_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int SubDeskId { get { return subDeskId_; } set { subDeskId_ = value; } }
		public int FishId { get { return fishId_; } set { fishId_ = value; } }
		public int WanFaId { get { return wanFaId_; } set { wanFaId_ = value; } }
		public long Jinbi { get { return jinbi_; } set { jinbi_ = value; } }
		public long Multiple { get { return multiple_; } set { multiple_ = value; } }
		public long AccountId { get { return accountId_; } set { accountId_ = value; } }
		public string Icon { get { return icon_; } set { icon_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int Vip { get { return vip_; } set { vip_ = value; } }
		public int PlayerState { get { return playerState_; } set { playerState_ = value; } }
		public int HeadFrame { get { return headFrame_; } set { headFrame_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			// Each tag byte is fieldNumber × 8 + wireType. For example, type_ is 1×8+0 = 8, name_
			// is 2×8+2 = 18, and headFrame_ at the end is 13×8+0 = 104.
			if (type_ != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(type_);
			}
			if (name_.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(name_);
			}
			if (deskName_.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(deskName_);
			}
			if (subDeskId_ != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(subDeskId_);
			}
			if (fishId_ != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(fishId_);
			}
			if (wanFaId_ != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(wanFaId_);
			}
			// Int64 fields are varint encoded: jinbi_ = 1000 takes one tag byte plus two value
			// bytes, and any negative value takes ten value bytes.
			if (jinbi_ != 0L)
			{
				output.WriteRawTag(56);
				output.WriteInt64(jinbi_);
			}
			if (multiple_ != 0L)
			{
				output.WriteRawTag(64);
				output.WriteInt64(multiple_);
			}
			if (accountId_ != 0L)
			{
				output.WriteRawTag(72);
				output.WriteInt64(accountId_);
			}
			if (icon_.Length != 0)
			{
				// Tag 82 is field 10 with wire type 2, so WriteString puts a length prefix before
				// the UTF-8 bytes.
				output.WriteRawTag(82);
				output.WriteString(icon_);
			}
			if (vip_ != 0)
			{
				output.WriteRawTag(88);
				output.WriteInt32(vip_);
			}
			if (playerState_ != 0)
			{
				output.WriteRawTag(96);
				output.WriteInt32(playerState_);
			}
			if (headFrame_ != 0)
			{
				output.WriteRawTag(104);
				output.WriteInt32(headFrame_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (type_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(type_);
			// ComputeStringSize includes the length prefix, so a three-character ASCII name costs
			// 1 + 1 + 3 = 5 bytes.
			if (name_.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(name_);
			if (deskName_.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(deskName_);
			if (subDeskId_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(subDeskId_);
			if (fishId_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(fishId_);
			if (wanFaId_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(wanFaId_);
			if (jinbi_ != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(jinbi_);
			if (multiple_ != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(multiple_);
			if (accountId_ != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(accountId_);
			if (icon_.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(icon_);
			if (vip_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(vip_);
			if (playerState_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(playerState_);
			if (headFrame_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(headFrame_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Resetting all thirteen fields first makes MergeFrom replace the previous contents of
			// a reused instance; any field absent on the wire ends at its default.
			type_ = 0;
			name_ = "";
			deskName_ = "";
			subDeskId_ = 0;
			fishId_ = 0;
			wanFaId_ = 0;
			jinbi_ = 0L;
			multiple_ = 0L;
			accountId_ = 0L;
			icon_ = "";
			vip_ = 0;
			playerState_ = 0;
			headFrame_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						Type = input.ReadInt32();
						break;
					case 18:
						// Strings go through the properties, so a decoded value passes the same
						// CheckNotNull as one set by code.
						Name = input.ReadString();
						break;
					case 26:
						DeskName = input.ReadString();
						break;
					case 32:
						SubDeskId = input.ReadInt32();
						break;
					case 40:
						FishId = input.ReadInt32();
						break;
					case 48:
						WanFaId = input.ReadInt32();
						break;
					case 56:
						Jinbi = input.ReadInt64();
						break;
					case 64:
						Multiple = input.ReadInt64();
						break;
					case 72:
						AccountId = input.ReadInt64();
						break;
					case 82:
						Icon = input.ReadString();
						break;
					case 88:
						Vip = input.ReadInt32();
						break;
					case 96:
						PlayerState = input.ReadInt32();
						break;
					case 104:
						HeadFrame = input.ReadInt32();
						break;
					default:
						// Unrecognized tags are skipped and not kept. This includes a known field
						// number sent with another wire type, such as field 1 as tag 10.
						input.SkipLastField();
						break;
				}
			}
		}
	}

	[ETModel.Message(10131)]
	public class MP2CH_TableAnnouncement : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<MP2CH_TableAnnouncement> _parser = new MessageParser<MP2CH_TableAnnouncement>(() => (MP2CH_TableAnnouncement)MessagePool.Instance.Fetch(typeof(MP2CH_TableAnnouncement)));
		public static MessageParser<MP2CH_TableAnnouncement> Parser { get { return _parser; } }

		private int rpcId_;
		/// <summary>
		/// Null means absent. A non-null announcement with all-default fields is still written, as
		/// tag 10 followed by a zero length.
		/// </summary>
		private TableAnnouncement announcement_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		public TableAnnouncement Announcement { get { return announcement_; } set { announcement_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (announcement_ != null)
			{
				// Field 1 goes first; rpcId_ follows with tag bytes 208,5, the varint of 720,
				// which is field 90.
				output.WriteRawTag(10);
				output.WriteMessage(announcement_);
			}
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			// Tag 10 takes one byte, and ComputeMessageSize covers the nested length prefix plus
			// announcement_.CalculateSize().
			if (announcement_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(announcement_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The old announcement goes back to MessagePool, so a reference read from Announcement
			// before this call must not be used after it.
			if (announcement_ != null)
			{
				MessagePool.Instance.Recycle(announcement_);
			}
			announcement_ = null;
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						// Later tag-10 entries reuse this instance. Because ReadMessage runs
						// TableAnnouncement.MergeFrom, which resets every field first, the last
						// entry on the wire wins.
						if (announcement_ == null)
						{
							announcement_ = new TableAnnouncement();
						}
						input.ReadMessage(announcement_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	[ETModel.Message(10132)]
	public class M2C_TableAnnouncement : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<M2C_TableAnnouncement> _parser = new MessageParser<M2C_TableAnnouncement>(() => (M2C_TableAnnouncement)MessagePool.Instance.Fetch(typeof(M2C_TableAnnouncement)));
		public static MessageParser<M2C_TableAnnouncement> Parser { get { return _parser; } }

		private int rpcId_;
		private long actorId_;
		private TableAnnouncement announcement_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		public TableAnnouncement Announcement { get { return announcement_; } set { announcement_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (announcement_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(announcement_);
			}
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
			if (actorId_ != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(actorId_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			if (actorId_ != 0L) size += 2 + CodedOutputStream.ComputeInt64Size(actorId_);
			// Example: rpcId_ = 1, actorId_ = 0 and a 5-byte announcement give 3 bytes for the RPC
			// id (2 tag + 1 value) plus 1 + 1 + 5 for the announcement (tag, length, body), for a
			// total of 10 bytes.
			if (announcement_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(announcement_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The same order as the wrapper above applies: recycle, clear, then read, with tag 752
			// (field 94) adding ActorId.
			if (announcement_ != null)
			{
				MessagePool.Instance.Recycle(announcement_);
			}
			announcement_ = null;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						if (announcement_ == null)
						{
							announcement_ = new TableAnnouncement();
						}
						input.ReadMessage(announcement_);
						break;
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
}
