/*
 * Carries the same three fields as M2C_Table_LZ, under the same tags 720, 728 and 738, so the wire
 * bytes of the two types are interchangeable. It implements IResponse rather than
 * IActorMapResponse. The encode, size and parse methods follow the same omit-defaults rule.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10060)]
	public class R2C_Register : Google.Protobuf.IMessage, IResponse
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
		public static Google.Protobuf.MessageParser<R2C_Register> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<R2C_Register> _parser = new Google.Protobuf.MessageParser<R2C_Register>(() => (R2C_Register)MessagePool.Instance.Fetch(typeof(R2C_Register)));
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
				this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		/// <summary>
		/// The fields are written in ascending field-number order. With RpcId = 3 and Error = 0,
		/// only 2 tag bytes and 1 value byte go out.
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
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// For Message "ok" this adds 2 tag bytes, 1 length byte and 2 text bytes, 5 in
				// all.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}
		/// <summary>
		/// The three fields are reset before reading; any unknown tag is skipped, so the loop only
		/// stops when ReadTag returns 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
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
