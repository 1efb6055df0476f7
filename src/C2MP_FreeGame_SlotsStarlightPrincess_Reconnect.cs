/*
 * Requests a reconnect into the Starlight Princess free game, sending only RpcId as field 90 and
 * ActorId as field 94. For equal values its body is byte-identical to
 * C2MP_FreeGame_SlotsStarlightPrincess; the message id 10514 on the attribute is what differs.
 * MergeFrom clears both fields before reading, because the static parser reuses instances from
 * MessagePool.
 */
namespace ETHotfix
{
	[ETModel.Message(10514)]
    public class C2MP_FreeGame_SlotsStarlightPrincess_Reconnect : Google.Protobuf.IMessage, IActorMapRequest
	{
		private int rpcId_;

		private long actorId_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        public static Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsStarlightPrincess_Reconnect> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                // 208, 5 is tag 720 written as a two-byte varint, and it is emitted only when
                // RpcId is non-zero.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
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
                // The 2 is the tag length. ComputeInt32Size returns 10 for a negative RpcId, since
                // int32 values are sign-extended to 64 bits on the wire.
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // A pooled instance may hold a previous request's ids, so they are zeroed before
            // parsing.
            rpcId_ = 0;
            actorId_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                // 720 is 90 << 3 | 0 and 752 is 94 << 3 | 0. The same field sent with another wire
                // type produces a different tag and falls through to SkipLastField.
                case 720u:
                    {
                        RpcId = input.ReadInt32();
                        continue;
                    }
                case 752u:
                    {
						ActorId = input.ReadInt64();
						continue;
                    }
                }
                // ReadTag returns 0 at the end of input, which ends the loop; unknown tags are
                // skipped here.
                input.SkipLastField();
            }
        }
        static readonly Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsStarlightPrincess_Reconnect> _parser = new Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsStarlightPrincess_Reconnect>(() => (C2MP_FreeGame_SlotsStarlightPrincess_Reconnect)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsStarlightPrincess_Reconnect)));
    }
}
