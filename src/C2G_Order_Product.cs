/*
 * Encodes and decodes actor request 10175. It carries an OrderId, four strings (TransactionID,
 * PackageName, PurchaseToken, ProductId) and a PayChannel code, plus RpcId and ActorId in fields
 * 90 and 91. WriteTo, CalculateSize and MergeFrom each handle the same eight fields with the same
 * tags, so adding a field means touching all three and the reset list at the top of MergeFrom.
 * Zero numbers and empty strings are not written and read back as defaults.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10175)]
	public class C2G_Order_Product : Google.Protobuf.IMessage, IActorRequest, IRequest, IMessage
	{
		public static Google.Protobuf.MessageParser<C2G_Order_Product> Parser
		{
			get
			{
				return _parser;
			}
		}

		/// <summary>
		/// Parsing takes instances from MessagePool, so whatever an earlier use left in the object
		/// is cleared only by MergeFrom's reset.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2G_Order_Product> _parser = new Google.Protobuf.MessageParser<C2G_Order_Product>(() => (C2G_Order_Product)MessagePool.Instance.Fetch(typeof(C2G_Order_Product)));

		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public int OrderId { get; set; }

		private string transactionID_ = "";
		public string TransactionID
		{
			get
			{
				return transactionID_;
			}
			set
			{
				transactionID_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

		private string packageName_ = "";
		public string PackageName
		{
			get
			{
				return packageName_;
			}
			set
			{
				packageName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}

		private string purchaseToken_ = "";
		public string PurchaseToken
		{
			get
			{
				return purchaseToken_;
			}
			set
			{
				purchaseToken_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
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

		public int PayChannel { get; set; }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{

			// Fields go out in ascending field number: 1 (OrderId, tag 8), then 2 to 5 (the
			// strings, tags 18, 26, 34 and 42, wire type 2), then 6 (PayChannel, tag 48), then 90
			// and 91.
			if (OrderId != 0)
			{
				output.WriteRawTag(8);
				// A negative OrderId still encodes, as a ten-byte varint, because WriteInt32
				// sign-extends negative values.
				output.WriteInt32(OrderId);
			}
			if (TransactionID.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(TransactionID);
			}
			if (PackageName.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(PackageName);
			}
			if (PurchaseToken.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(PurchaseToken);
			}
			if (ProductId.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(ProductId);
			}
			if (PayChannel != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(PayChannel);
			}
			if (RpcId != 0)
			{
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
				// ActorId costs 2 tag bytes plus its varint, so a value of 300 takes 2 bytes, for
				// 4 in all.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (OrderId != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(OrderId);
			}
			if (TransactionID.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(TransactionID);
			}
			if (PackageName.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PackageName);
			}
			if (PurchaseToken.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(PurchaseToken);
			}
			if (ProductId.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ProductId);
			}
			if (PayChannel != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PayChannel);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every field is reset first, so a field absent from the input reads as its default
			// rather than keeping an earlier value.
			OrderId = 0;
			transactionID_ = "";
			packageName_ = "";
			purchaseToken_ = "";
			productId_ = "";
			PayChannel = 0;
			RpcId = 0;
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						{
							OrderId = input.ReadInt32();
						}
						break;
					case 18:
						{
							// ReadString returns a non-null string, so the CheckNotNull setter
							// does not throw here.
							TransactionID = input.ReadString();
						}
						break;
					case 26:
						{
							PackageName = input.ReadString();
						}
						break;
					case 34:
						{
							PurchaseToken = input.ReadString();
						}
						break;
					case 42:
						{
							ProductId = input.ReadString();
						}
						break;
					case 48:
						{
							PayChannel = input.ReadInt32();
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
							// Tags not listed, including fields from a newer sender, are skipped
							// and lost.
							input.SkipLastField();
						}
						break;
				}
			}
		}
	}
}
