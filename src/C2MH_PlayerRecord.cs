/*
 * Carries a request whose only contents are RpcId and ActorId, encoding them by hand in protobuf
 * wire format. WriteTo emits each nonzero field, CalculateSize must count exactly those bytes, and
 * MergeFrom reads the same tags back. Parser obtains instances from MessagePool rather than
 * constructing them, so MergeFrom zeroes both fields before reading and no earlier values survive
 * a parse.
 */
using ETModel;
using Google.Protobuf;
namespace ETHotfix
{
    [ETModel.MessageAttribute((ushort)10339)]
    public class C2MH_PlayerRecord : Google.Protobuf.IMessage, IActorRequest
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



        public static Google.Protobuf.MessageParser<C2MH_PlayerRecord> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<C2MH_PlayerRecord> _parser = new Google.Protobuf.MessageParser<C2MH_PlayerRecord>(() => { return (C2MH_PlayerRecord)MessagePool.Instance.Fetch(typeof(C2MH_PlayerRecord)) as C2MH_PlayerRecord; });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Bytes 208,5 are the varint 720, that is (90 << 3) | 0: field 90 as a varint, which
            // is why CalculateSize adds 2 tag bytes. A zero RpcId is not written at all and reads
            // back as 0.
            if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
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
                    default: input.SkipLastField(); break;
                    case 720: { RpcId = input.ReadInt32(); break; }
                    case 752: { ActorId = input.ReadInt64(); break; }
                }
            }
        }
    }
}
