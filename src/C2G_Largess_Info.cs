/*
 * Encodes and decodes, by hand with Google.Protobuf's coded streams, a message holding only RpcId
 * and ActorId. CalculateSize must count exactly the bytes WriteTo emits. MergeFrom zeroes both
 * fields before reading, so it replaces the old contents instead of merging into them.
 */
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(10133)]
	public class C2G_Largess_Info : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2G_Largess_Info> _parser = new MessageParser<C2G_Largess_Info>(() => (C2G_Largess_Info)MessagePool.Instance.Fetch(typeof(C2G_Largess_Info)));
		public static MessageParser<C2G_Largess_Info> Parser { get { return _parser; } }

		private int rpcId_;
		private long actorId_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (rpcId_ != 0)
			{
				// Bytes 208,5 are the two-byte varint of tag 720 (80 + 5×128), which is field 90
				// as a varint and matches the case in MergeFrom. 240,5 likewise gives 752 for
				// field 94. Zero values are never written, and a decoded message gets them back
				// from the reset.
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
			if (actorId_ != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(actorId_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			if (actorId_ != 0L) size += 2 + CodedOutputStream.ComputeInt64Size(actorId_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
