/*
 * Carries only a call id and an actor id, and converts them to and from protobuf wire format by
 * hand. WriteTo emits the non-zero fields, CalculateSize predicts the same byte count, and
 * MergeFrom reads them back. Parser builds each instance through MessagePool.Instance.Fetch before
 * merging into it.
 */
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
	[Message(10061)]
	public class C2G_Order : Google.Protobuf.IMessage, IActorMessage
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
		long actorId_ = default(long);
		public long ActorId
		{
			get
			{
				return this.actorId_;
			}
			set
			{
				this.actorId_ = value;
			}
		}
		public static Google.Protobuf.MessageParser<C2G_Order> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<C2G_Order> _parser = new Google.Protobuf.MessageParser<C2G_Order>(() => (C2G_Order)MessagePool.Instance.Fetch(typeof(C2G_Order)));
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				// Here ActorId goes out under tag 728 (bytes 216,5 decode as 88 + 5*128), which is
				// field 91 varint, and MergeFrom matches that same 728.
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}
		/// <summary>
		/// Both fields are zeroed first, so one missing from the input reads back as zero rather
		/// than a value left from an earlier parse.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			RpcId = default(int);
			ActorId = default(long);
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}
	}
}
