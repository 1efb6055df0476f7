/*
 * Encodes and decodes actor response 10176: a State int32 as field 1, and RpcId, Error and Message
 * as fields 90, 91 and 92. WriteTo and CalculateSize skip zeros and empty strings, and MergeFrom
 * resets all four before reading. As a result, a State of 0 cannot be told apart from an absent
 * one.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10176)]
	public class G2C_Order_Product : Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
	{
		public static Google.Protobuf.MessageParser<G2C_Order_Product> Parser
		{
			get
			{
				return _parser;
			}
		}

		private static readonly Google.Protobuf.MessageParser<G2C_Order_Product> _parser = new Google.Protobuf.MessageParser<G2C_Order_Product>(() => (G2C_Order_Product)MessagePool.Instance.Fetch(typeof(G2C_Order_Product)) as G2C_Order_Product);

		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

		public int State { get; set; }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// State uses tag 8, which is field 1 as a varint. A negative State would take ten
			// bytes.
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(0xD0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(0xD8, 0x5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(0xE2, 0x5);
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
				// State has a one-byte tag, so it costs 1 plus its varint size: a State of 1 adds
				// 2 bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every field is reset first, since the parser fetches instances from MessagePool.
			State = 0;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							State = input.ReadInt32();
						}
						break;
					case 720:
						{
							RpcId = input.ReadInt32();
						}
						break;
					case 728:
						{
							Error = input.ReadInt32();
						}
						break;
					case 738:
						{
							Message = input.ReadString();
						}
						break;
					default:
						{
							// Any other tag is skipped, so unknown fields are read past and
							// discarded.
							input.SkipLastField();
						}
						break;
				}
			}
		}
	}
}
