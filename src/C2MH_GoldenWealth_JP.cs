/*
 * Serializes and parses a request made of just an RPC id and an actor id. Parser builds instances
 * from MessagePool, MergeFrom resets and then fills them, and WriteTo and CalculateSize must agree
 * on which non-zero fields are emitted.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
	[ETModel.Message(10445)]
	public class C2MH_GoldenWealth_JP: pb::IMessage, IActorRequest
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

		public static pb::MessageParser<C2MH_GoldenWealth_JP> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<C2MH_GoldenWealth_JP> _parser = new pb::MessageParser<C2MH_GoldenWealth_JP>(() => (C2MH_GoldenWealth_JP)MessagePool.Instance.Fetch(typeof(C2MH_GoldenWealth_JP)));


		public void WriteTo(pb::CodedOutputStream output)
		{
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (actorId_ != 0L)
			{
				// Bytes 240,5 decode to 112 + 5×128 = 752, field 94 wire type 0, the same tag
				// MergeFrom reads.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;

			if (RpcId != 0)
			{
				// The field number is above 15, so the tag takes two bytes; RpcId 5 costs 2 + 1 =
				// 3 bytes, and any negative value costs 2 + 10.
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
				// Any unrecognised tag is skipped, so extra fields from a newer sender do not
				// break parsing.
				input.SkipLastField();
			}
		}
	}
}
