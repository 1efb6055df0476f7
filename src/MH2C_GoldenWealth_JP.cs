/*
 * Serializes and parses a response that carries one long value at field 1 along with the RPC id,
 * the error code and the message text. MergeFrom clears all four before reading, WriteTo skips
 * zero and empty values, and CalculateSize counts one tag byte for field 1 and two for the
 * high-numbered fields.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10446)]
	public class MH2C_GoldenWealth_JP: pb::IMessage, IActorResponse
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
			// A null assignment throws, so Message is never null and the Length checks in WriteTo
			// and CalculateSize need no null guard.
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private long jP_;


		public long JP
		{
			get { return jP_; }
			set { jP_ = value; }
		}

		public static pb::MessageParser<MH2C_GoldenWealth_JP> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<MH2C_GoldenWealth_JP> _parser = new pb::MessageParser<MH2C_GoldenWealth_JP>(() => (MH2C_GoldenWealth_JP)MessagePool.Instance.Fetch(typeof(MH2C_GoldenWealth_JP)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if (JP != 0L)
			{
				// Tag 8 is field 1, wire type 0; a zero JP is omitted and parses back as 0.
				output.WriteRawTag(8);
				output.WriteInt64(JP);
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
			// An empty message is not written. ComputeStringSize counts the UTF-8 bytes plus the
			// length prefix.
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
			if (JP != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(JP);
			}
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// The reset lets a pooled instance be parsed again without keeping the previous JP,
			// error or message.
			this.jP_ = 0L;
			this.rpcId_=0;
			this.error_=0;
			this.message_="";
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
                        this.JP = input.ReadInt64();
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
				input.SkipLastField();
			}
		}
	}
}
