/*
 * Encodes and decodes response 10178, which nests a UserInfo message as field 1 beside the reply
 * fields RpcId, Error and Message at 90, 91 and 92. The nested message is written length-delimited
 * and appears only when userInfo_ is non-null. MergeFrom hands the old UserInfo back to
 * MessagePool before reading a new one.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[MessageAttribute(10178)]
	public class MH_PlayerInfoResponse : Google.Protobuf.IMessage, IResponse, IMessage
	{
		public static Google.Protobuf.MessageParser<MH_PlayerInfoResponse> Parser
		{
			get
			{
				return _parser;
			}
		}

		private static readonly Google.Protobuf.MessageParser<MH_PlayerInfoResponse> _parser = new Google.Protobuf.MessageParser<MH_PlayerInfoResponse>(() => (MH_PlayerInfoResponse)MessagePool.Instance.Fetch(typeof(MH_PlayerInfoResponse)) as MH_PlayerInfoResponse);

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

		/// <summary>
		/// Null means no user info, and WriteTo and CalculateSize then skip field 1. The setter
		/// does not check for null.
		/// </summary>
		private UserInfo userInfo_;
		public UserInfo UserInfo
		{
			get { return userInfo_; }
			set
			{
				userInfo_ = value;
			}
		}


        public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (userInfo_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(this.UserInfo);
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
			if (userInfo_ != null)
			{
				// ComputeMessageSize includes the nested message's length prefix, so field 1 costs
				// 1 tag byte plus that: a 20-byte UserInfo adds 22.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(UserInfo);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			 if (userInfo_ != null)
            {
                // After this call the old UserInfo belongs to the pool, so a caller still holding
                // it may see it reused.
                MessagePool.Instance.Recycle(userInfo_);
            }

            userInfo_ = null;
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
							// If field 1 appears more than once, later occurrences merge into the
							// same UserInfo instead of replacing it.
							if (userInfo_ == null)
							{
								userInfo_ = new UserInfo();
							}
							input.ReadMessage(userInfo_);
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
