/*
 * Carries a Starlight Princess free-game request to an actor, with only a call id and the target
 * actor id on the wire. They are encoded in protobuf format as fields 90 and 94. CalculateSize
 * must count exactly the bytes WriteTo emits. The static parser takes instances from MessagePool,
 * so MergeFrom zeroes both fields before it reads any tag.
 */
namespace ETHotfix
{
	/// <summary>
	/// Message id 10512; the next id, 10513, is used by MP2C_FreeGame_SlotsStarlightPrincess.
	/// </summary>
	[ETModel.Message(10512)]
    public class C2MP_FreeGame_SlotsStarlightPrincess : Google.Protobuf.IMessage, IActorMapRequest
	{
		private int rpcId_;

		private long actorId_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        public static Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsStarlightPrincess> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                // Bytes 208, 5 are the two-byte varint of tag 720, which is field 90 with wire
                // type 0. A zero RpcId is left out and reads back as zero.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                // Bytes 240, 5 encode tag 752 (field 94, varint), the same value MergeFrom
                // switches on.
                output.WriteRawTag(240, 5);
                output.WriteInt64(ActorId);
            }
        }
        public int CalculateSize()
        {
            int num = 0;
            if (RpcId != 0)
            {
                // Each tag costs two bytes because field numbers of 16 and up give tags of 128 or
                // more. For example, RpcId 5 adds 2 + 1 = 3 bytes.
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
            // Pooled instances may still hold an earlier message's values, so both fields are
            // reset first; any field absent from the input then stays at zero.
            rpcId_ = 0;
            actorId_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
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
                // A tag other than 720 or 752 is skipped rather than rejected, so input with extra
                // fields still parses.
                input.SkipLastField();
            }
        }
        static readonly Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsStarlightPrincess> _parser = new Google.Protobuf.MessageParser<C2MP_FreeGame_SlotsStarlightPrincess>(() => (C2MP_FreeGame_SlotsStarlightPrincess)MessagePool.Instance.Fetch(typeof(C2MP_FreeGame_SlotsStarlightPrincess)));
    }
}
