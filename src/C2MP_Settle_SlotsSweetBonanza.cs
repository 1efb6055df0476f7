/*
 * Sends a Sweet Bonanza settle message with a bet amount and a type code alongside the call and
 * actor ids. Bet and Type use field numbers 1 and 2, which have one-byte tags. RpcId and ActorId
 * use 90 and 91, which have two-byte tags. Unlike the other requests here, it implements
 * IActorMapMessage rather than IActorMapRequest. Its ActorId sits at field 91 rather than 94, so
 * its bytes do not line up with theirs.
 */
namespace ETHotfix
{
    [ETModel.Message(10518)]
    public class C2MP_Settle_SlotsSweetBonanza : Google.Protobuf.IMessage, IActorMapMessage
    {
        private int rpcId_;

        private long actorId_;

        /// <summary>
        /// Written as an int64 varint, so values up to 127 take one byte and any negative value
        /// takes ten.
        /// </summary>
        private long bet_;

        private int type_;

        public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

        public long ActorId { get { return actorId_; } set { actorId_ = value; } }

        public long Bet { get { return bet_; } set { bet_ = value; } }

        public int Type { get { return type_; } set { type_ = value; } }

        public static Google.Protobuf.MessageParser<C2MP_Settle_SlotsSweetBonanza> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Bet != 0L)
            {
                // Tag 8 is field 1 with wire type 0. A zero Bet is omitted and parses back as
                // zero.
                output.WriteRawTag(8);
                output.WriteInt64(Bet);
            }
            if (Type != 0)
            {
                // Tag 16 is field 2, varint.
                output.WriteRawTag(16);
                output.WriteInt32(Type);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                // 216, 5 encodes tag 728 (field 91), which matches case 728 in MergeFrom. The
                // other requests in this document put ActorId at tag 752.
                output.WriteRawTag(216, 5);
                output.WriteInt64(ActorId);
            }
        }
        public int CalculateSize()
        {
            // Fields are counted in a different order than WriteTo writes them, which is harmless
            // because only the total matters. For example, Bet 100 and Type 1 give (1 + 1) + (1 +
            // 1) = 4 bytes.
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Bet != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Bet);
            }
            if (Type != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // All four fields are reset because the parser hands out pooled instances that may
            // carry a previous settle's values.
            bet_ = 0L;
            type_ = 0;
            rpcId_ = 0;
            actorId_ = 0L;
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                    case 8u:
                        {
                            Bet = input.ReadInt64();
                            continue;
                        }
                    case 16u:
                        {
                            Type = input.ReadInt32();
                            continue;
                        }
                    case 720u:
                        {
                            RpcId = input.ReadInt32();
                            continue;
                        }
                    case 728u:
                        {
                            ActorId = input.ReadInt64();
                            continue;
                        }
                }
                // Any tag other than the four handled cases is skipped, including an ActorId sent
                // under tag 752.
                input.SkipLastField();
            }
        }
        static readonly Google.Protobuf.MessageParser<C2MP_Settle_SlotsSweetBonanza> _parser = new Google.Protobuf.MessageParser<C2MP_Settle_SlotsSweetBonanza>(() => (C2MP_Settle_SlotsSweetBonanza)MessagePool.Instance.Fetch(typeof(C2MP_Settle_SlotsSweetBonanza)));
    }
}
