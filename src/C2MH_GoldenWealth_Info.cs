/*
 * Converts a request holding only an RPC id and an actor id to and from protobuf wire format by
 * hand. Parser creates instances through MessagePool, MergeFrom fills one from a stream, and
 * WriteTo emits it. CalculateSize must count exactly the fields that WriteTo writes.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10447)]
	public class C2MH_GoldenWealth_Info: pb::IMessage, IActorRequest
	{
		private int rpcId_;

		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;

		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public static pb::MessageParser<C2MH_GoldenWealth_Info> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<C2MH_GoldenWealth_Info> _parser = new pb::MessageParser<C2MH_GoldenWealth_Info>(() => (C2MH_GoldenWealth_Info)MessagePool.Instance.Fetch(typeof(C2MH_GoldenWealth_Info)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if (rpcId_ != 0)
			{
				// Bytes 208,5 are the varint of tag 720: 0x50 + 5×128 = 720, which is field 90
				// with wire type 0, the tag MergeFrom matches.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (actorId_ != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;

			if (RpcId != 0)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				num += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return num;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Both fields are cleared before reading, so a pooled instance keeps nothing from
			// earlier use and an absent field reads back as 0.
			this.rpcId_=0;
			this.actorId_=0L;
			uint num;
			while ((num = input.ReadTag()) != 0u)
			{
				switch (num)
				{
					case 720u:
                        this.RpcId = input.ReadInt32();
						continue;
					case 752u:
						this.ActorId = input.ReadInt64();
						continue;
				}
				input.SkipLastField();
			}
		}
	}
}
