/*
 * Carries a request with Type and GameId alongside RpcId and ActorId, encoded by hand in protobuf
 * wire format. WriteTo emits the nonzero fields in ascending field number. CalculateSize sums the
 * same fields in another order, which does not matter because only the total is used. MergeFrom
 * resets all four fields before reading, because Parser supplies instances from MessagePool
 * instead of new ones.
 */
using ETModel;
using Google.Protobuf;
using System;
namespace ETHotfix
{
    [ETModel.MessageAttribute((ushort)10338)]
    public class C2MH_Rank_MaxWin : Google.Protobuf.IMessage, IActorRequest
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



        private int type_;
        public int Type
        {
            get { return type_; }
            set { type_ = value; }
        }



        private int gameId_;
        public int GameId
        {
            get { return gameId_; }
            set { gameId_ = value; }
        }



        public static Google.Protobuf.MessageParser<C2MH_Rank_MaxWin> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<C2MH_Rank_MaxWin> _parser = new Google.Protobuf.MessageParser<C2MH_Rank_MaxWin>(() => { return (C2MH_Rank_MaxWin)MessagePool.Instance.Fetch(typeof(C2MH_Rank_MaxWin)) as C2MH_Rank_MaxWin; });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Type is field 1 and GameId is field 2, both varints, with tags 8 and 16 that each
            // fit in one byte. That is why CalculateSize adds 1 for them but 2 for the tags 720
            // and 752 of RpcId and ActorId.
            if (Type != 0) { output.WriteRawTag(8); output.WriteInt32(Type); }
            if (GameId != 0) { output.WriteRawTag(16); output.WriteInt32(GameId); }
            if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
            if (ActorId != 0L) { output.WriteRawTag(240, 5); output.WriteInt64(ActorId); }
        }

        public int CalculateSize()
        {
            int size = 0; if (RpcId != 0) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId); }
            if (ActorId != 0L) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId); }
            // A negative Type costs 10 bytes, since ComputeInt32Size sign-extends negative int32
            // values to 64 bits.
            if (Type != 0) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type); }
            if (GameId != 0) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GameId); }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            type_ = 0;
            gameId_ = 0;
            rpcId_ = 0;
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped rather than rejected, so input carrying extra
                    // fields still decodes and those values are dropped.
                    default: input.SkipLastField(); break;
                    case 8: { Type = input.ReadInt32(); break; }
                    case 16: { GameId = input.ReadInt32(); break; }
                    case 720: { RpcId = input.ReadInt32(); break; }
                    case 752: { ActorId = input.ReadInt64(); break; }
                }
            }
        }
    }
}
