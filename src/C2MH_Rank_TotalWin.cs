/*
 * Carries a request whose body is only the pair RpcId and ActorId, serialized by hand in protobuf
 * wire format. WriteTo, CalculateSize and MergeFrom must all use the same tags and the same rule
 * of skipping zero values. MergeFrom clears both fields first, because Parser fetches instances
 * from MessagePool and a parse must not inherit earlier values.
 */
using ETModel;
using Google.Protobuf;
namespace ETHotfix
{
    [ETModel.MessageAttribute((ushort)10337)]
    public class C2MH_Rank_TotalWin : Google.Protobuf.IMessage, IActorRequest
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



        public static Google.Protobuf.MessageParser<C2MH_Rank_TotalWin> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<C2MH_Rank_TotalWin> _parser = new Google.Protobuf.MessageParser<C2MH_Rank_TotalWin>(() => { return (C2MH_Rank_TotalWin)MessagePool.Instance.Fetch(typeof(C2MH_Rank_TotalWin)) as C2MH_Rank_TotalWin; });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
            // Bytes 240,5 form the varint 752 = (94 << 3) | 0, which is field 94 as a varint.
            // Because this tag takes two bytes, CalculateSize adds 2 before the value size.
            if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
        }

        public int CalculateSize()
        {
            int size = 0; if (RpcId != 0) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId); }
            if (ActorId != 0L) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId); }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            rpcId_ = 0;
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Any other tag is skipped, which leaves the reset defaults in place for
                    // fields the input lacks.
                    default: input.SkipLastField(); break;
                    case 720: { RpcId = input.ReadInt32(); break; }
                    case 752: { ActorId = input.ReadInt64(); break; }
                }
            }
        }
    }
}
