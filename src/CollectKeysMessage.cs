/*
 * Codes the key-collecting award request and its reply in protobuf wire format, by hand. For each
 * message, WriteTo writes the non-default fields in ascending field number. CalculateSize must
 * count exactly the bytes WriteTo writes. MergeFrom resets every field and then reads tags until
 * the input ends. Index and State use field 1, so their tag is one byte. RpcId, Error, Message and
 * ActorId use fields 90 to 93, so their tags are two bytes.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>Takes the key-collecting award of a CollectKeysConfig row (its position) once its keys are held.</summary>
	[ETModel.Message(10750)]
	public class C2MH_CollectKeys_Get : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// The parser takes its instances from MessagePool.Instance.Fetch, which is why MergeFrom
		/// clears every field before it reads.
		/// </summary>
		private static readonly MessageParser<C2MH_CollectKeys_Get> _parser = new MessageParser<C2MH_CollectKeys_Get>(() => (C2MH_CollectKeys_Get)MessagePool.Instance.Fetch(typeof(C2MH_CollectKeys_Get)));
		public static MessageParser<C2MH_CollectKeys_Get> Parser { get { return _parser; } }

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

		private int index_;
		public int Index
		{
			get { return index_; }
			set { index_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Zero is the proto3 default and is not written, so a receiver reads a missing Index
			// as 0. Index 3 costs tag 8 plus one varint byte, 2 bytes in all.
			if (Index != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Index);
			}
			if (RpcId != 0)
			{
				// 208, 5 is the varint of tag 720 (field 90, varint), and 232, 5 is tag 744 (field
				// 93). That is why CalculateSize counts 2 tag bytes for RpcId and ActorId.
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
			if (Index != 0)
			{
				// A negative Index is sign-extended to ten varint bytes, so it adds 11 here.
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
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
			// Resetting first makes any field missing from the input read as its default, whatever
			// the instance held before.
			index_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						// Unknown tags are skipped rather than failing, so a sender with more
						// fields still parses.
						input.SkipLastField();
						break;
					case 8:
						Index = input.ReadInt32();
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

	/// <summary>State 0: the award is given (G2C_Rewardss_Actor_Message); 1: not held or taken already.</summary>
	[ETModel.Message(10751)]
	public class MH2C_CollectKeys_Get : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_CollectKeys_Get> _parser = new MessageParser<MH2C_CollectKeys_Get>(() => (MH2C_CollectKeys_Get)MessagePool.Instance.Fetch(typeof(MH2C_CollectKeys_Get)));
		public static MessageParser<MH2C_CollectKeys_Get> Parser { get { return _parser; } }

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
			// ProtoPreconditions.CheckNotNull throws on null, so Message is never null and the
			// Length checks below need no null test.
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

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
				// Message is field 92, length-delimited: tag 738 is written as 226, 5. A
				// 5-character ASCII string costs 2 + 1 + 5 = 8 bytes in CalculateSize.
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
}
