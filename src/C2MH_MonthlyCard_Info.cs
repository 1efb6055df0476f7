/*
 * Encodes and decodes a request that carries only an RPC id and an actor id. Instances come from
 * MessagePool through Parser. MergeFrom clears both fields and reads tags until the stream ends.
 * WriteTo omits zero values, and CalculateSize adds the same two-byte tag plus varint length for
 * each field it writes.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;


namespace ETHotfix
{
    [ETModel.Message(10450)]
    public class C2MH_MonthlyCard_Info : pb::IMessage, IActorRequest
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

        public static pb::MessageParser<C2MH_MonthlyCard_Info> Parser { get { return _parser; } }
        private static readonly pb::MessageParser<C2MH_MonthlyCard_Info> _parser = new pb::MessageParser<C2MH_MonthlyCard_Info>(() => (C2MH_MonthlyCard_Info)MessagePool.Instance.Fetch(typeof(C2MH_MonthlyCard_Info)));

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (rpcId_ != 0)
            {
                // 208,5 is the two-byte varint for 720 (80 + 5×128), field 90 with wire type 0.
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
                // For example, RpcId 300 needs a two-byte varint, giving 2 + 2 = 4 bytes.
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
            // The reset makes this a replace rather than a merge, which a reused pooled instance
            // needs.
            this.rpcId_ = 0;
            this.actorId_ = 0L;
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
                // Tags outside the three cases are consumed and dropped.
                input.SkipLastField();
            }
        }
    }
}
