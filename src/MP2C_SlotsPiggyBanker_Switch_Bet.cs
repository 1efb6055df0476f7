/*
 * Encodes and decodes a response that carries two long values, Major and Grand, at fields 1 and 2,
 * plus the RPC id, the error code and the message. Parser creates instances from MessagePool.
 * MergeFrom zeroes every field and then fills in those present in the stream. WriteTo omits zero
 * and empty values, and CalculateSize mirrors it, counting one tag byte for fields 1 and 2 and two
 * for fields 90 to 92.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10444)]
	public class MP2C_SlotsPiggyBanker_Switch_Bet: pb::IMessage, IActorMapResponse
	{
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

		private long major_;

		public long Major
		{
			get { return major_; }
			set { major_ = value; }
		}

		private long grand_;

		public long Grand
		{
			get { return grand_; }
			set { grand_ = value; }
		}

		public static pb::MessageParser<MP2C_SlotsPiggyBanker_Switch_Bet> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<MP2C_SlotsPiggyBanker_Switch_Bet> _parser = new pb::MessageParser<MP2C_SlotsPiggyBanker_Switch_Bet>(() => (MP2C_SlotsPiggyBanker_Switch_Bet)MessagePool.Instance.Fetch(typeof(MP2C_SlotsPiggyBanker_Switch_Bet)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if (Major != 0L)
			{
				output.WriteRawTag(8);
				// Tag 8 is field 1, wire type 0; when Major is 0 the field is absent and reads
				// back as 0.
				output.WriteInt64(Major);
			}
			if (Grand != 0L)
			{
				// Tag 16 is field 2. For example, a Grand of 1000 takes a two-byte varint, so
				// CalculateSize adds 1 + 2 = 3.
				output.WriteRawTag(16);
				output.WriteInt64(Grand);
			}
			if (rpcId_ != 0)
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
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (Major != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(Major);
			}
			if (Grand != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(Grand);
			}
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// The reset keeps a pooled instance from reporting an old Major or Grand when the new
			// input omits them.
			this.major_ = 0L;
			this.grand_ = 0L;
			this.rpcId_=0;
			this.error_=0;
			this.message_="";
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
                        this.Major = input.ReadInt64();
						continue;
					case 16u:
                        this.Grand = input.ReadInt64();
						continue;
					case 720u:
						this.RpcId = input.ReadInt32();
						continue;
					case 728u:
						this.Error = input.ReadInt32();
						continue;
					case 738u:
                        this.message_ = input.ReadString();
						continue;
				}
				// Unknown tags are skipped so parsing carries on.
				input.SkipLastField();
			}
		}
	}
}
