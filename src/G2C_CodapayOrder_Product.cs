/*
 * Encodes and decodes actor response 10174. TxnId is field 1, and the common reply fields RpcId,
 * Error and Message are fields 90, 91 and 92. A default-valued field is left off the wire, so an
 * Error of 0 with an empty Message produces only TxnId and RpcId bytes.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10174)]
	public class G2C_CodapayOrder_Product : Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
	{
		public static Google.Protobuf.MessageParser<G2C_CodapayOrder_Product> Parser
		{
			get
			{
				return _parser;
			}
		}


		private static readonly Google.Protobuf.MessageParser<G2C_CodapayOrder_Product> _parser = new Google.Protobuf.MessageParser<G2C_CodapayOrder_Product>(() => (G2C_CodapayOrder_Product)MessagePool.Instance.Fetch(typeof(G2C_CodapayOrder_Product)));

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
				// CheckNotNull rejects null, so use the empty string for no message.
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

		private string txnId_ = "";
		public string TxnId
		{
			get
			{
				return txnId_;
			}
			set
			{
				txnId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{

			if (TxnId.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(TxnId);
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
				// Tag 738 is field 92 with wire type 2 (length-delimited), written as bytes 0xE2
				// 0x05, so a length-prefixed string follows.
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
				// Message costs 2 tag bytes plus a length prefix plus the UTF-8 bytes, so "ok"
				// gives 2 + 1 + 2 = 5.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (TxnId.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(TxnId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The backing fields are reset directly to "" rather than through the setters. All
			// four are cleared, so nothing from an earlier use of the instance survives.
			txnId_ = "";
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						{
							TxnId = input.ReadString();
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
							input.SkipLastField();
						}
						break;
				}
			}
		}
	}
}
