/*
 * Uses the same request shape with no payload, numbered 10219 and paired with the 10220 response.
 * Only the RPC id (field 90) and the actor id (field 94) travel, and each is omitted when zero, so
 * a default instance serializes to zero bytes.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10219)]
	public class C2MP_FreeGame_SlotsWL : Google.Protobuf.IMessage, IActorMapRequest, IActorRequest, IRequest
	{
		private int rpcId_;
		private long actorId_;

		public static MessageParser<C2MP_FreeGame_SlotsWL> Parser => _parser;

		private static readonly MessageParser<C2MP_FreeGame_SlotsWL> _parser = new MessageParser<C2MP_FreeGame_SlotsWL>(() => (C2MP_FreeGame_SlotsWL)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsWL)));

		public int RpcId
		{
			get { return rpcId_; }
			set {rpcId_ = value;}
		}
		
		public long ActorId
		{
			get { return actorId_; }
			set {actorId_ = value;}
		}

		public C2MP_FreeGame_SlotsWL()
		{

		}

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// Tag 752 takes two varint bytes, so each header field adds 2 plus its value size;
				// for example, an ActorId of 1 costs 3 bytes.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Resetting before reading matters because pooled instances arrive holding old values;
			// a field missing from the input then reads as 0.
			RpcId = 0;
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
					default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
