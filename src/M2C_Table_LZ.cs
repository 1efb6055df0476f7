/*
 * Carries a call id, an error code and a message string in protobuf wire format, all at field
 * numbers 90 to 92. WriteTo, CalculateSize and MergeFrom agree on the tags 720, 728 and 738.
 * Values of zero and empty strings are omitted on write and come back as defaults on read.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10064)]
	public class M2C_Table_LZ : Google.Protobuf.IMessage, IActorMapResponse
	{
		int rpcId_ = default(int);
		public int RpcId
		{
			get
			{
				return this.rpcId_;
			}
			set
			{
				this.rpcId_ = value;
			}
		}
		public static Google.Protobuf.MessageParser<M2C_Table_LZ> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<M2C_Table_LZ> _parser = new Google.Protobuf.MessageParser<M2C_Table_LZ>(() => (M2C_Table_LZ)MessagePool.Instance.Fetch(typeof(M2C_Table_LZ)));
		int error_ = default(int);
		public int Error
		{
			get
			{
				return this.error_;
			}
			set
			{
				this.error_ = value;
			}
		}
		string message_ = "";
		public string Message
		{
			get
			{
				return this.message_;
			}
			set
			{
				// CheckNotNull rejects null, so Message is "" when unset and its Length can be
				// read directly.
				this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				// 216,5 is 88 + 5*128 = 728, field 91 varint. The Message tag 226,5 is 738, field
				// 92 with wire type 2.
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
			// Every field here costs a two-byte tag. An Error of -1 is sign-extended to 10 value
			// bytes, 12 in all, while an Error of 0 is left out entirely.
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
			// Clearing first keeps a missing Error or Message from keeping an earlier value.
			RpcId = default(int);
			Error = default(int);
			Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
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
