/*
 * Asks for Sweet Bonanza table info, carrying only the call id and actor id.
 * MP2C_TableSlotsSweetBonanzaInfo is registered one id higher, at 10517. The layout matches the
 * free-game requests: RpcId is field 90 and ActorId is field 94, both varints with two-byte tags.
 * Both are zeroed before each parse, because the parser draws instances from MessagePool.
 */
namespace ETHotfix
{
    [ETModel.Message(10516)]
    public class C2MP_TableSlotsSweetBonanzaInfo : Google.Protobuf.IMessage, IActorMapRequest
    {
        private int rpcId_;

        private long actorId_;

        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        public static Google.Protobuf.MessageParser<C2MP_TableSlotsSweetBonanzaInfo> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                // 208, 5 is tag 720; zero is the default and is not written.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                // 240, 5 is tag 752, matching case 752 in MergeFrom.
                output.WriteRawTag(240, 5);
                output.WriteInt64(ActorId);
            }
        }
        public int CalculateSize()
        {
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                // For example, ActorId 300 adds 2 + 2 = 4 bytes, since 300 needs a two-byte
                // varint.
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // This reset makes MergeFrom a full replace rather than a merge with the pooled
            // instance's old values.
            rpcId_ = 0;
            actorId_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    // Each case reads the value that follows its tag; continue goes straight to
                    // the next tag and bypasses the skip below.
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
                // Skips a field this class does not know about.
                input.SkipLastField();
            }
        }
        static readonly Google.Protobuf.MessageParser<C2MP_TableSlotsSweetBonanzaInfo> _parser = new Google.Protobuf.MessageParser<C2MP_TableSlotsSweetBonanzaInfo>(() => (C2MP_TableSlotsSweetBonanzaInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsSweetBonanzaInfo)));
    }
}
