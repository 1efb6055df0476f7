/*
 * Serializes and parses a response with a state, a long time value and a count at fields 1 to 3,
 * plus the RPC id, the error code and the message at fields 90 to 92. MergeFrom resets all six
 * fields and then reads tags until the end of the stream. WriteTo emits only the non-zero or
 * non-empty fields, and CalculateSize must count exactly those.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10442)]
	public class MH2C_OnlineRewards_Get: pb::IMessage, IActorResponse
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
			// Null is rejected here, so the message is always a string, empty by default.
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;


		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}
		private long time_;


		public long Time
		{
			get { return time_; }
			set { time_ = value; }
		}
		private int num_;


		public int Num
		{
			get { return num_; }
			set { num_ = value; }
		}

		public static pb::MessageParser<MH2C_OnlineRewards_Get> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<MH2C_OnlineRewards_Get> _parser = new pb::MessageParser<MH2C_OnlineRewards_Get>(() => (MH2C_OnlineRewards_Get)MessagePool.Instance.Fetch(typeof(MH2C_OnlineRewards_Get)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if(State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (Time != 0L)
			{
				// Tag 16 is field 2 with wire type 0, a single byte, which matches the 1 added for
				// Time in CalculateSize.
				output.WriteRawTag(16);
				output.WriteInt64(Time);
			}
			if (Num != 0)
			{
				output.WriteRawTag(24);
				// Tag 24 is field 3, wire type 0. A negative Num still costs 1 + 10 bytes, because
				// int32 varints are sign-extended.
				output.WriteInt32(Num);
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
			// Sizes are summed in a different order from WriteTo, which is fine because only the
			// total matters.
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
			if (State != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
			}
			if (Time != 0L)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt64Size(Time);
			}
			if (Num != 0)
			{
				num += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
			}
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// All six fields are cleared so that absent fields read as their defaults on a reused
			// instance.
			this.state_ = 0;
			this.time_ = 0L;
			this.num_ = 0;
			this.rpcId_=0;
			this.error_=0;
			this.message_="";
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 8u:
                        this.State = input.ReadInt32();
						continue;
					case 16u:
                        this.Time = input.ReadInt64();
						continue;
					case 24u:
                        this.Num = input.ReadInt32();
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
				// Anything not listed is skipped, and the tag loop continues.
				input.SkipLastField();
			}
		}
	}
}
