/*
 * Serializes and parses a message carrying a list of Largess_Record entries in field 1, plus the
 * RpcId and ActorId header fields 90 and 94. The records are written, sized and read through one
 * shared FieldCodec, whose parser fetches each entry from MessagePool. MergeFrom returns the old
 * entries to that pool before reading new ones.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ETModel.Message(10090)]
    public class G2C_Largess_Received_Record : Google.Protobuf.IMessage, IActorMessage
    {
        private static readonly MessageParser<G2C_Largess_Received_Record> _parser = new MessageParser<G2C_Largess_Received_Record>(() => (G2C_Largess_Received_Record)MessagePool.Instance.Fetch(typeof(G2C_Largess_Received_Record)));

        /// <summary>
        /// Tag 10 is field 1 with wire type 2. Each record is written as its own tag plus a
        /// length-prefixed body, so a list of three records produces three tag 10 entries.
        /// </summary>
        private static readonly FieldCodec<Largess_Record> _repeated_records_codec = FieldCodec.ForMessage(10, Largess_Record.Parser);

        public static MessageParser<G2C_Largess_Received_Record> Parser { get { return _parser; } }

        private RepeatedField<Largess_Record> records_ = new RepeatedField<Largess_Record>();

        public int RpcId { get; set; }

        public long ActorId { get; set; }

        public RepeatedField<Largess_Record> Records
        {
            get { return records_; }
            set { records_ = value; }
        }

        public void WriteTo(CodedOutputStream output)
        {
            // An empty list writes nothing, matching the zero that CalculateSize adds for it.
            records_.WriteTo(output, _repeated_records_codec);
            if (RpcId != 0)
            {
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
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            size += records_.CalculateSize(_repeated_records_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            for (int i = 0; i < records_.Count; i++)
            {
                // Recycling hands each old record back to the pool, so a caller holding a record
                // from a previous parse must not keep using it after this message is parsed again.
                MessagePool.Instance.Recycle(records_[i]);
            }
            records_.Clear();
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        records_.AddEntriesFrom(input, _repeated_records_codec);
                        break;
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
