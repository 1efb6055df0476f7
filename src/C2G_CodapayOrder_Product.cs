/*
 * Encodes and decodes actor request 10173, which carries a package name, a product id, a PayType
 * code, the RpcId and the ActorId. Fields 1 to 3 hold the payload, and fields 90 and 91 hold RpcId
 * and ActorId. WriteTo emits them in field-number order, while CalculateSize sums the same set in
 * another order, which gives the same total. Empty strings and zeros are skipped on write, and
 * MergeFrom restores them as defaults.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10173)]
	public class C2G_CodapayOrder_Product : Google.Protobuf.IMessage, IActorRequest, IRequest, IMessage
	{
		public static Google.Protobuf.MessageParser<C2G_CodapayOrder_Product> Parser
		{
			get
			{
				return _parser;
			}
		}

		private static readonly Google.Protobuf.MessageParser<C2G_CodapayOrder_Product> _parser = new Google.Protobuf.MessageParser<C2G_CodapayOrder_Product>(() => (C2G_CodapayOrder_Product)MessagePool.Instance.Fetch(typeof(C2G_CodapayOrder_Product)));

		public int RpcId { get; set; }

		public long ActorId { get; set; }

		private string packageName_ = "";
		public string PackageName
		{
			get
			{
				return packageName_;
			}
			set
			{
				// CheckNotNull throws on null, so the default here is the empty string, never
				// null. MergeFrom resets the backing fields directly.
				packageName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

		private string productId_ = "";
		public string ProductId
		{
			get
			{
				return productId_;
			}
			set
			{
				productId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

		public int PayType { get; set; }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (PackageName.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(PackageName);
			}
			if (ProductId.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(ProductId);
			}
			if (PayType != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(PayType);
			}
			if (RpcId != 0)
			{
				// RpcId is field 90 (tag 720) and ActorId is field 91 (tag 728, bytes 0xD8 0x05).
				// Both have two-byte tags.
				output.WriteRawTag(0xD0, 0x5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(0xD8, 0x5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (PackageName.Length != 0)
			{
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a
				// PackageName of "abc" costs 1 tag + 1 length + 3 = 5 bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PackageName);
			}
			if (ProductId.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ProductId);
			}
			if (PayType != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PayType);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			packageName_ = "";
			productId_ = "";
			PayType = 0;
			RpcId = 0;
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						{
							PackageName = input.ReadString();
						}
						break;
					case 18:
						{
							ProductId = input.ReadString();
						}
						break;
					case 24:
						{
							PayType = input.ReadInt32();
						}
						break;
					case 720:
						{
							RpcId = input.ReadInt32();
						}
						break;
					case 728:
						{
							ActorId = input.ReadInt64();
						}
						break;
					default:
						{
							// Unknown tags are skipped and dropped, so fields this class does not
							// know are not kept if the message is written out again.
							input.SkipLastField();
						}
						break;
				}
			}
		}
	}
}
