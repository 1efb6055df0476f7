/*
 * Encodes a request with a type, an account, a password, a channel and a call id in protobuf wire
 * format; it carries no actor id. WriteTo and CalculateSize both skip zero numbers and empty
 * strings. MergeFrom clears the fields before reading tags, so absent ones come back as defaults.
 */
using System;
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10059)]
	public class C2R_Register : Google.Protobuf.IMessage, IRequest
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
		public static Google.Protobuf.MessageParser<C2R_Register> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2R_Register> _parser = new Google.Protobuf.MessageParser<C2R_Register>(() => (C2R_Register)MessagePool.Instance.Fetch(typeof(C2R_Register)));
		int type_ = default(int);
		public int Type
		{
			get
			{
				return this.type_;
			}
			set
			{
				this.type_ = value;
			}
		}
		/// <summary>
		/// The string setters pass the value through ProtoPreconditions.CheckNotNull, so assigning
		/// null throws instead of storing it. The Length checks in WriteTo and CalculateSize
		/// therefore never meet null.
		/// </summary>
		string account_ = "";
		public string Account
		{
			get
			{
				return this.account_;
			}
			set
			{
				this.account_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		string pwd_ = "";
		public string Pwd
		{
			get
			{
				return this.pwd_;
			}
			set
			{
				this.pwd_ = Google.Protobuf.ProtoPreconditions.CheckNotNull<string>(value, "value");
			}
		}
		int channel_ = default(int);
		public int Channel
		{
			get
			{
				return this.channel_;
			}
			set
			{
				this.channel_ = value;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			if (Account.Length != 0)
			{
				// Tag 18 is field 2 with wire type 2 (length-delimited); WriteString writes the
				// UTF-8 byte length as a varint and then the bytes.
				output.WriteRawTag(18);
				output.WriteString(Account);
			}
			if (Pwd.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Pwd);
			}
			if (Channel != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Channel);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			// For Account "abc" this adds 1 tag byte, 1 length byte and 3 bytes of text, 5 in all.
			if (Account.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Account);
			}
			if (Pwd.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Pwd);
			}
			if (Channel != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Channel);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			Type = default(int);
			// The strings are reset to "" through the checked setters, matching their initial
			// values.
			Account = "";
			Pwd = "";
			Channel = default(int);
			RpcId = default(int);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					// Skipping unknown tags lets input with extra fields still parse, keeping only
					// the five known ones.
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							Type = input.ReadInt32();
							break;
						}
					case 18:
						{
							Account = input.ReadString();
							break;
						}
					case 26:
						{
							Pwd = input.ReadString();
							break;
						}
					case 32:
						{
							Channel = input.ReadInt32();
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
				}
			}
		}
	}
}
