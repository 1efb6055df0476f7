/*
 * Defines hand-written protobuf message classes for chat traffic, order queries and a VIP expiry
 * notice, each registered with an opcode through MessageAttribute. Every class follows the same
 * cycle: CalculateSize adds up tag and value bytes, WriteTo emits only non-default fields in
 * ascending field-number order, and MergeFrom resets every field and then reads tags until the
 * input ends. Static parsers create instances by fetching them from ETModel.MessagePool, so a
 * decoded object may be a reused one; this is why MergeFrom clears old state and recycles nested
 * messages before it reads. The types nest: CHAT2C_ChatMessage holds an M_ChatMessage_Public,
 * which holds an M_ChatMessage (wrapping an M_ChatUser_Info) and an M_RedPacket_Info, and
 * CHAT2C_ChatMessageList repeats M_ChatMessage_Public.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Timers;

#pragma warning disable CS0169
#pragma warning disable CS0414
#pragma warning disable CS3021
#pragma warning disable CS0162

namespace ETHotfix
{
	#region Messages
	/// <summary>
	/// Carries only the actor id, so an instance whose ActorId is 0 serializes to zero bytes and
	/// decodes back to ActorId 0.
	/// </summary>
	[MessageAttribute(10181)]
	public class QueryOrder : Google.Protobuf.IMessage, IActorMessage
	{
		public static Google.Protobuf.MessageParser<QueryOrder> Parser { get { return _parser; } }

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Following proto3 rules, a default value is omitted, so a receiver cannot tell an
			// ActorId of 0 from one that was never set.
			if (ActorId != 0L)
			{
				// 216,5 is the varint form of tag 728 = field 91 << 3 | wire type 0: 728 = 5*128 +
				// 88, so the low group 88 with the continuation bit gives 216, followed by 5.
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (ActorId != 0L)
			{
				// The 2 counts the two tag bytes written as 216,5, and ComputeInt64Size gives the
				// varint length. For example, ActorId 1 costs 2 + 1 = 3 bytes, and any negative id
				// costs 2 + 10.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Fields are reset first because the instance may come from the pool with earlier
			// values; a field missing from the stream, such as a zero the sender omitted, must
			// come out as its default.
			actorId_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unrecognized tags are skipped rather than rejected, and their values are
					// discarded, not kept.
					default:
						input.SkipLastField();
						break;
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}


		/// <summary>
		/// The factory fetches the instance from MessagePool and casts it, instead of constructing
		/// a new one; this is how every Parser in this file creates messages.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<QueryOrder> _parser = new Google.Protobuf.MessageParser<QueryOrder>(() => {
            return (QueryOrder)ETModel.MessagePool.Instance.Fetch(typeof(QueryOrder));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Field 1 is VipExp as a double, field 2 is VipExpireDate as an int64 varint, and ActorId sits
	/// at field 91 as in the other actor messages.
	/// </summary>
	[MessageAttribute(10182)]
	public class C_VipExpire : Google.Protobuf.IMessage, IActorMessage
	{
		public static Google.Protobuf.MessageParser<C_VipExpire> Parser { get { return _parser; } }

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		private double vipExp_;
		public double VipExp
		{
			get { return vipExp_; }
			set
			{
				vipExp_ = value;
			}
		}

		private long vipExpireDate_;
		public long VipExpireDate
		{
			get { return vipExpireDate_; }
			set
			{
				vipExpireDate_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// A VipExp of exactly 0.0 is not written, and neither is -0.0, since it compares equal
			// to 0D; NaN compares unequal and is written.
			if (VipExp != 0D)
			{
				// Tag 9 = field 1 << 3 | wire type 1, the fixed 64-bit type, so WriteDouble emits
				// 8 raw bytes rather than a varint.
				output.WriteRawTag(9);
				output.WriteDouble(VipExp);
			}
			if (VipExpireDate != 0L)
			{
				// Tag 16 = field 2 with varint wire type.
				output.WriteRawTag(16);
				output.WriteInt64(VipExpireDate);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			// Fields are summed in a different order than WriteTo writes them, but the total is
			// the same.
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (VipExp != 0D)
			{
				// One tag byte plus a fixed 8-byte value, whatever the double is.
				size += 1 + 8;
			}
			if (VipExpireDate != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(VipExpireDate);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			vipExp_ = 0D;
			vipExpireDate_ = 0L;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					// Tag 9 matches the fixed 64-bit encoding written for VipExp; a VipExp sent
					// under another wire type would reach the default case and be skipped.
					case 9:
						{
							VipExp = input.ReadDouble();
							break;
						}
					case 16:
						{
							VipExpireDate = input.ReadInt64();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<C_VipExpire> _parser = new Google.Protobuf.MessageParser<C_VipExpire>(() => {
            return (C_VipExpire)ETModel.MessagePool.Instance.Fetch(typeof(C_VipExpire));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Content is field 1 (a length-delimited string), RpcId is field 90 and ActorId is field 91,
	/// both varints.
	/// </summary>
	[MessageAttribute(10183)]
	public class C2CHAT_ChatMessage : Google.Protobuf.IMessage, IActorChatRequest
	{
		public static Google.Protobuf.MessageParser<C2CHAT_ChatMessage> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		/// <summary>
		/// Starts as "" and the setter rejects null through CheckNotNull, so the Length checks in
		/// WriteTo and CalculateSize always have a string to read.
		/// </summary>
		private string content_ = "";
		public string Content
		{
			get { return content_; }
			set
			{
				content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Content.Length != 0)
			{
				// Tag 10 = field 1 << 3 | wire type 2; WriteString writes the UTF-8 byte length as
				// a varint, then the bytes.
				output.WriteRawTag(10);
				output.WriteString(Content);
			}
			if (RpcId != 0)
			{
				// 208,5 encodes tag 720 = field 90 varint: 720 = 5*128 + 80, and 80 with the
				// continuation bit is 208.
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
			var size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Content.Length != 0)
			{
				// ComputeStringSize counts the length prefix plus UTF-8 bytes, not chars. For
				// example, "hi" gives 1 + 2 = 3, so 4 bytes with the tag; a non-ASCII character
				// adds more than one byte.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Backing fields are assigned directly, bypassing the null-checking setters.
			content_ = "";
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
						{
							Content = input.ReadString();
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<C2CHAT_ChatMessage> _parser = new Google.Protobuf.MessageParser<C2CHAT_ChatMessage>(() => {
            return (C2CHAT_ChatMessage)ETModel.MessagePool.Instance.Fetch(typeof(C2CHAT_ChatMessage));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// State is field 1, RpcId is field 90, Error is field 91 and Message is field 92. Error uses
	/// the same field number and bytes 216,5 that ActorId uses elsewhere, so the two are told apart
	/// only by message type.
	/// </summary>
	[MessageAttribute(10184)]
	public class CHAT2C_ChatMessage_Response : Google.Protobuf.IMessage, IActorChatResponse
	{
		public static Google.Protobuf.MessageParser<CHAT2C_ChatMessage_Response> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set
			{
				state_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Written in ascending field number (1, 90, 91, 92), as the protobuf encoding normally
			// does.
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
				// 226,5 encodes tag 738 = field 92 << 3 | wire type 2: 738 = 5*128 + 98, and 98
				// with the continuation bit is 226.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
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
				// Two tag bytes plus the length-prefixed string.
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
			// All four fields return to defaults, so a pooled response does not keep an older
			// Error or Message.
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
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<CHAT2C_ChatMessage_Response> _parser = new Google.Protobuf.MessageParser<CHAT2C_ChatMessage_Response>(() => {
            return (CHAT2C_ChatMessage_Response)ETModel.MessagePool.Instance.Fetch(typeof(CHAT2C_ChatMessage_Response));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Eight scalar fields numbered 1 to 8, each with a one-byte tag because field numbers up to 15
	/// fit in a single varint byte.
	/// </summary>
	[MessageAttribute(10185)]
	public class M_ChatUser_Info : Google.Protobuf.IMessage, IMessage
	{
		public static Google.Protobuf.MessageParser<M_ChatUser_Info> Parser { get { return _parser; } }

		private int state_;
		public int State
		{
			get { return state_; }
			set
			{
				state_ = value;
			}
		}

		private long id_;
		public long Id
		{
			get { return id_; }
			set
			{
				id_ = value;
			}
		}

		private string name_ = "";
		public string Name
		{
			get { return name_; }
			set
			{
				name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private string pic_ = "";
		public string Pic
		{
			get { return pic_; }
			set
			{
				pic_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int vip_;
		public int Vip
		{
			get { return vip_; }
			set
			{
				vip_ = value;
			}
		}

		private int playerType_;
		public int PlayerType
		{
			get { return playerType_; }
			set
			{
				playerType_ = value;
			}
		}

		private int headFrame_;
		public int HeadFrame
		{
			get { return headFrame_; }
			set
			{
				headFrame_ = value;
			}
		}

		private bool isBingding_;
		public bool IsBingding
		{
			get { return isBingding_; }
			set
			{
				isBingding_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Tags follow field << 3 | type: a varint field n gets n*8 (State 8, Id 16, Vip 40)
			// and a string field gets n*8 + 2 (Name 26, Pic 34).
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Id != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Id);
			}
			if (Name.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Name);
			}
			if (Pic.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(Pic);
			}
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
			if (HeadFrame != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(HeadFrame);
			}
			// The bool is written only when true, so false and absent look the same on the wire.
			if (IsBingding != false)
			{
				output.WriteRawTag(64);
				output.WriteBool(IsBingding);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (State != 0)
			{
				// An int32 varint is sign-extended, so a negative State costs 1 + 10 bytes, while
				// State 5 costs 1 + 1.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			if (Id != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			if (Name.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
			}
			if (Pic.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Pic);
			}
			if (Vip != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Vip);
			}
			if (PlayerType != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayerType);
			}
			if (HeadFrame != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(HeadFrame);
			}
			if (IsBingding != false)
			{
				// One tag byte plus one byte for the value true.
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// Every field is reset, including IsBingding; this reset matters when an enclosing message
		/// reads field 1 twice into the same object.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			id_ = 0L;
			name_ = "";
			pic_ = "";
			vip_ = 0;
			playerType_ = 0;
			headFrame_ = 0;
			isBingding_ = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							State = input.ReadInt32();
							break;
						}
					case 16:
						{
							Id = input.ReadInt64();
							break;
						}
					case 26:
						{
							Name = input.ReadString();
							break;
						}
					case 34:
						{
							Pic = input.ReadString();
							break;
						}
					case 40:
						{
							Vip = input.ReadInt32();
							break;
						}
					case 48:
						{
							PlayerType = input.ReadInt32();
							break;
						}
					case 56:
						{
							HeadFrame = input.ReadInt32();
							break;
						}
					case 64:
						{
							IsBingding = input.ReadBool();
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<M_ChatUser_Info> _parser = new Google.Protobuf.MessageParser<M_ChatUser_Info>(() => {
            return (M_ChatUser_Info)ETModel.MessagePool.Instance.Fetch(typeof(M_ChatUser_Info));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Field 1 is a nested M_ChatUser_Info, written as a length-delimited submessage, and field 2
	/// is the Content string.
	/// </summary>
	[MessageAttribute(10186)]
	public class M_ChatMessage : Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<M_ChatMessage> Parser { get { return _parser; } }

		private M_ChatUser_Info chatUserInfo_;
		public M_ChatUser_Info ChatUserInfo
		{
			get { return chatUserInfo_; }
			set
			{
				chatUserInfo_ = value;
			}
		}

		private string content_ = "";
		public string Content
		{
			get { return content_; }
			set
			{
				content_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// The backing field is tested: null means the field is absent, and no empty submessage
			// is written.
			if (chatUserInfo_ != null)
			{
				output.WriteRawTag(10);
				// WriteMessage writes the child's size as a varint prefix and then its fields, so
				// the child's CalculateSize runs during writing as well as sizing.
				output.WriteMessage(ChatUserInfo);
			}
			if (Content.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Content);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (chatUserInfo_ != null)
			{
				// ComputeMessageSize is the length prefix plus the child's CalculateSize. For
				// example, a child of 3 bytes gives 1 + 3, so 5 bytes with the tag.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ChatUserInfo);
			}
			if (Content.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Content);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The old nested object goes back to MessagePool before the reference is dropped, so a
			// ChatUserInfo reference a caller took earlier may be handed out again by the pool.
			if (chatUserInfo_ != null)
			{
                MessagePool.Instance.Recycle(chatUserInfo_);
			}
            chatUserInfo_ = null;
			content_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							// If field 1 appears more than once, ReadMessage runs MergeFrom on the
							// same object, and because that MergeFrom resets first, the last
							// occurrence replaces the earlier ones.
							if (chatUserInfo_ == null) {
								chatUserInfo_ = new M_ChatUser_Info();
							}
							input.ReadMessage(chatUserInfo_);
							break;
						}
					case 18:
						{
							Content = input.ReadString();
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<M_ChatMessage> _parser = new Google.Protobuf.MessageParser<M_ChatMessage>(() => {
            return (M_ChatMessage)ETModel.MessagePool.Instance.Fetch(typeof(M_ChatMessage));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Holds a chat message (field 1) and a red packet (field 2); each is written whenever it is
	/// non-null, and nothing here requires exactly one of them.
	/// </summary>
	[MessageAttribute(10187)]
	public class M_ChatMessage_Public : Google.Protobuf.IMessage, IMessage
	{
		public static Google.Protobuf.MessageParser<M_ChatMessage_Public> Parser { get { return _parser; } }

		private M_ChatMessage chatMessage_;
		public M_ChatMessage ChatMessage
		{
			get { return chatMessage_; }
			set
			{
				chatMessage_ = value;
			}
		}

		private M_RedPacket_Info redPacket_;
		public M_RedPacket_Info RedPacket
		{
			get { return redPacket_; }
			set
			{
				redPacket_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (chatMessage_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(ChatMessage);
			}
			if (redPacket_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(RedPacket);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (chatMessage_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ChatMessage);
			}
			if (redPacket_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(RedPacket);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Both nested objects are recycled and cleared before reading, so neither survives
			// from an earlier decode.
			if (chatMessage_ != null)
			{
                MessagePool.Instance.Recycle(chatMessage_);
			}
            chatMessage_ = null;
			if (redPacket_ != null)
			{
                MessagePool.Instance.Recycle(redPacket_);
			}
            redPacket_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							if (chatMessage_ == null) {
								chatMessage_ = new M_ChatMessage();
							}
							input.ReadMessage(chatMessage_);
							break;
						}
					case 18:
						{
							// The red packet is created with new; its content comes from
							// M_RedPacket_Info's own MergeFrom.
							if (redPacket_ == null) {
								redPacket_ = new M_RedPacket_Info();
							}
							input.ReadMessage(redPacket_);
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<M_ChatMessage_Public> _parser = new Google.Protobuf.MessageParser<M_ChatMessage_Public>(() => {
            return (M_ChatMessage_Public)ETModel.MessagePool.Instance.Fetch(typeof(M_ChatMessage_Public));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Pairs the routing ActorId (field 91) with one nested M_ChatMessage_Public at field 1.
	/// </summary>
	[MessageAttribute(10188)]
	public class CHAT2C_ChatMessage : Google.Protobuf.IMessage, IActorMessage
	{
		public static Google.Protobuf.MessageParser<CHAT2C_ChatMessage> Parser { get { return _parser; } }

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set
			{
				actorId_ = value;
			}
		}

		private M_ChatMessage_Public chatMessage_;
		public M_ChatMessage_Public ChatMessage
		{
			get { return chatMessage_; }
			set
			{
				chatMessage_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// The nested message at field 1 is written before ActorId at field 91, keeping
			// ascending field order.
			if (chatMessage_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(ChatMessage);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (chatMessage_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ChatMessage);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Recycling the previous nested message also releases everything under it only if the
			// pool's Recycle does so; here only the top reference is returned and set to null.
			if (chatMessage_ != null)
			{
                MessagePool.Instance.Recycle(chatMessage_);
			}
            chatMessage_ = null;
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
						{
							if (chatMessage_ == null) {
								chatMessage_ = new M_ChatMessage_Public();
							}
							input.ReadMessage(chatMessage_);
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<CHAT2C_ChatMessage> _parser = new Google.Protobuf.MessageParser<CHAT2C_ChatMessage>(() => {
            return (CHAT2C_ChatMessage)ETModel.MessagePool.Instance.Fetch(typeof(CHAT2C_ChatMessage));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// Holds no payload beyond RpcId and ActorId, so a request with both at 0 encodes as zero
	/// bytes.
	/// </summary>
	[MessageAttribute(10189)]
	public class C2CHAT_ChatMessageList : Google.Protobuf.IMessage, IActorChatRequest
	{
		public static Google.Protobuf.MessageParser<C2CHAT_ChatMessageList> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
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
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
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
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}


		private static readonly Google.Protobuf.MessageParser<C2CHAT_ChatMessageList> _parser = new Google.Protobuf.MessageParser<C2CHAT_ChatMessageList>(() => {
            return (C2CHAT_ChatMessageList)ETModel.MessagePool.Instance.Fetch(typeof(C2CHAT_ChatMessageList));
        });
	}
	#endregion

	#region Messages
	/// <summary>
	/// A list response with the same RpcId, Error and Message layout as
	/// CHAT2C_ChatMessage_Response, plus a repeated M_ChatMessage_Public at field 1.
	/// </summary>
	[MessageAttribute(10190)]
	public class CHAT2C_ChatMessageList : Google.Protobuf.IMessage, IActorChatResponse
	{
		public static Google.Protobuf.MessageParser<CHAT2C_ChatMessageList> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set
			{
				rpcId_ = value;
			}
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set
			{
				error_ = value;
			}
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}


		private Google.Protobuf.Collections.RepeatedField<M_ChatMessage_Public> list_ = new Google.Protobuf.Collections.RepeatedField<M_ChatMessage_Public>();
		/// <summary>
		/// The getter returns the live collection, so callers fill the response by adding to List
		/// directly.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<M_ChatMessage_Public> List
		{
			get { return list_; }
			set
			{
				list_ = value;
			}
		}

		/// <summary>
		/// The codec uses tag 10 (field 1, length-delimited) and M_ChatMessage_Public.Parser, whose
		/// factory fetches from MessagePool, so decoded entries come from the pool.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_ChatMessage_Public> _repeated_list_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, M_ChatMessage_Public.Parser);
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Each element is written as its own tag 10, length prefix and body, so an empty list
			// writes nothing; the list goes first because it is field 1.
			list_.WriteTo(output, _repeated_list_codec);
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
			var size = 0;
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
			// The repeated field's size includes one tag byte and one length prefix for each
			// element, plus the element bodies.
			size += list_.CalculateSize(_repeated_list_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
            uint tag;
            // Entries from a previous decode go back to MessagePool one by one before Clear, so
            // references to them held elsewhere may be reused.
            for (int index = 0; index < list_.Count; index++)
            {
                MessagePool.Instance.Recycle(list_[index]);
            }
			list_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							// Each field-1 occurrence adds entries to the end of the list, so the
							// elements keep their stream order.
							list_.AddEntriesFrom(input, _repeated_list_codec);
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


		private static readonly Google.Protobuf.MessageParser<CHAT2C_ChatMessageList> _parser = new Google.Protobuf.MessageParser<CHAT2C_ChatMessageList>(() => {
            return (CHAT2C_ChatMessageList)ETModel.MessagePool.Instance.Fetch(typeof(CHAT2C_ChatMessageList));
        });
	}
	#endregion
}
#pragma warning restore CS0169
#pragma warning restore CS0414
#pragma warning restore CS3021
#pragma warning restore CS0162
