/*
 * Returns Sweet Bonanza table info: gold, bet and a list of M_Slots_Zeus_Item entries, plus the
 * response header of call id, error code and message. The list goes on the wire as one
 * length-prefixed entry per item under field 3. Items are encoded and decoded through the static
 * codec, whose tag 26 matches the case in MergeFrom. Parsing reuses pooled instances, so MergeFrom
 * first returns every old item to MessagePool, empties the list and zeroes the scalars.
 */
namespace ETHotfix
{
    [ETModel.Message(10517)]
    public class MP2C_TableSlotsSweetBonanzaInfo : Google.Protobuf.IMessage, IActorMapResponse
    {
        private int rpcId_;

        private int error_;

        private string message_ = "";

        private long gold_;

        private long bet_;

        /// <summary>
        /// Starts empty so that WriteTo and CalculateSize can walk it directly; an empty list adds
        /// no bytes.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<M_Slots_Zeus_Item> result_ = new Google.Protobuf.Collections.RepeatedField<M_Slots_Zeus_Item>();

        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        public int Error { get { return error_; } set { error_ = value; } }

        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

        public long Gold { get { return gold_; } set { gold_ = value; } }
        
        public long Bet { get { return bet_; } set { bet_ = value; } }

        public Google.Protobuf.Collections.RepeatedField<M_Slots_Zeus_Item> Result { get { return result_; } set { result_ = value; } }

        public static Google.Protobuf.MessageParser<MP2C_TableSlotsSweetBonanzaInfo> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Gold is field 1 and Bet field 2, both one-byte varint tags. Zero values are left
            // out.
            if (Gold != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Gold);
            }
            if (Bet != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Bet);
            }
            // Writes each item as tag 26 followed by its length and bytes. With no items it writes
            // nothing, so no presence check is needed.
            result_.WriteTo(output, _repeated_result_codec);
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Error != 0)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }
            if (Message.Length != 0)
            {
                // 226, 5 is tag 738, field 92, a length-prefixed string.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }
        public int CalculateSize()
        {
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (Gold != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (Bet != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Bet);
            }
            // The list's size includes one tag byte and one length prefix per item. For example,
            // two items of 5 bytes each add 2 × (1 + 1 + 5) = 14.
            return num + result_.CalculateSize(_repeated_result_codec);
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            gold_ = 0L;
            bet_ = 0L;
            // Each old item is returned to the pool before Clear, which only drops the references.
            for (int i = 0; i < result_.Count; i++)
            {
                MessagePool.Instance.Recycle(result_[i]);
            }
            result_.Clear();
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        {
                            Gold = input.ReadInt64();
                            continue;
                        }
                    case 16u:
                        {
                            Bet = input.ReadInt64();
                            continue;
                        }
                    case 26u:
                        {
                            // Each tag 26 adds one item parsed by M_Slots_Zeus_Item.Parser, so the
                            // items keep their wire order and repeated tags append.
                            result_.AddEntriesFrom(input, _repeated_result_codec);
                            continue;
                        }
                    case 720u:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728u:
                        {
                            Error = input.ReadInt32();
                            continue;
                        }
                    case 738u:
                        {
                            Message = input.ReadString();
                            continue;
                        }
                }
                // Any unhandled tag is skipped, and the loop moves on to the next one.
                input.SkipLastField();
            }
        }
        static readonly Google.Protobuf.MessageParser<MP2C_TableSlotsSweetBonanzaInfo> _parser = new Google.Protobuf.MessageParser<MP2C_TableSlotsSweetBonanzaInfo>(() => (MP2C_TableSlotsSweetBonanzaInfo)MessagePool.Instance.Fetch(typeof(MP2C_TableSlotsSweetBonanzaInfo)));
        /// <summary>
        /// Tag 26u is field 3 with wire type 2; WriteTo places it before each item, and MergeFrom's
        /// case must use the same value.
        /// </summary>
        static readonly Google.Protobuf.FieldCodec<M_Slots_Zeus_Item> _repeated_result_codec = Google.Protobuf.FieldCodec.ForMessage(26u, M_Slots_Zeus_Item.Parser);
    }
}
