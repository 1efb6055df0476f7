/*
 * Defines ten protobuf message types that encode themselves directly with Google.Protobuf's
 * CodedOutputStream and CodedInputStream. Each class keeps its values in plain backing fields and
 * follows one contract. CalculateSize sums the bytes that WriteTo will emit, and WriteTo writes
 * every non-default field as a tag plus a value. MergeFrom first resets every field to its
 * default, then reads tags until the input ends and skips any it does not handle. Instances come
 * from MessagePool: each static Parser builds objects with MessagePool.Instance.Fetch, and
 * MergeFrom hands old nested messages back with Recycle before dropping them. Data fields use
 * small field numbers, while RpcId, Error, Message and ActorId sit at field numbers 90 to 94, so
 * their tags take two bytes.
 */
using ETModel;
using Google.Protobuf.Collections;
using Google.Protobuf;

namespace ETHotfix
{
    #region MP2C_FreeGame_SlotsPiggyBanker

    /// <summary>
    /// Response registered as 10432 through ETModel.MessageAttribute. It carries seven data fields
    /// at numbers 1 to 7, two of them nested messages, plus RpcId, Error and Message at field
    /// numbers 90, 91 and 92.
    /// </summary>
    [ETModel.MessageAttribute(10432)]
    public class MP2C_FreeGame_SlotsPiggyBanker : Google.Protobuf.IMessage, IActorMapResponse
    {
        /// <summary>
        /// The shared parser's factory takes instances from MessagePool instead of constructing
        /// them, and MessageParser runs MergeFrom on each one, so the resets there clear whatever a
        /// reused instance held.
        /// </summary>
        public static Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsPiggyBanker> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsPiggyBanker> _parser =
            new Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsPiggyBanker>(() => { return (MP2C_FreeGame_SlotsPiggyBanker)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsPiggyBanker)); });

        private int rpcId_;

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        private int error_;

        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        /// <summary>
        /// Starts as the empty string rather than null, so Message.Length in WriteTo and
        /// CalculateSize works on a fresh instance; the setter keeps that rule by throwing
        /// ArgumentNullException on null through ProtoPreconditions.CheckNotNull.
        /// </summary>
        private string message_ = "";

        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private int state_;

        public int State
        {
            get { return state_; }
            set { state_ = value; }
        }

        /// <summary>
        /// Nested message for field 2, where null means absent and nothing is written. MergeFrom
        /// returns the old instance to MessagePool before replacing it, so a reference taken
        /// earlier must not be used after a decode.
        /// </summary>
        private M_Slots_PiggyBanker_Info info_;

        public M_Slots_PiggyBanker_Info Info
        {
            get { return info_; }
            set { info_ = value; }
        }

        private int remainingCount_;

        public int RemainingCount
        {
            get { return remainingCount_; }
            set { remainingCount_ = value; }
        }

        private long totalGold_;

        public long TotalGold
        {
            get { return totalGold_; }
            set { totalGold_ = value; }
        }

        private int type_;

        public int Type
        {
            get { return type_; }
            set { type_ = value; }
        }

        /// <summary>
        /// Nested message for field 6, handled the same way as info_: null is absent, and MergeFrom
        /// recycles the previous instance.
        /// </summary>
        private M_Slots_PiggyBanker_Bonus_Info bonusInfo_;

        public M_Slots_PiggyBanker_Bonus_Info BonusInfo
        {
            get { return bonusInfo_; }
            set { bonusInfo_ = value; }
        }

        private long awardNoticeId_;

        public long AwardNoticeId
        {
            get { return awardNoticeId_; }
            set { awardNoticeId_ = value; }
        }

        /// <summary>
        /// Emits fields in ascending field number and skips any that hold the default (0, null or
        /// an empty string); MergeFrom's resets restore those defaults on the reading side, so
        /// leaving them out loses nothing. Each raw tag is (field number &lt;&lt; 3) | wire type,
        /// so 8 is field 1 varint, 18 is field 2 length-delimited and 56 is field 7 varint.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (State != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }

            if (info_ != null)
            {
                output.WriteRawTag(18);
                // WriteMessage writes Info.CalculateSize as a length prefix and then Info.WriteTo,
                // so the nested type's two methods must agree byte for byte or every field after
                // this one is misread.
                output.WriteMessage(Info);
            }

            if (RemainingCount != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(RemainingCount);
            }

            if (TotalGold != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(TotalGold);
            }

            if (Type != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Type);
            }

            // Tag 50 is field 6 with wire type 2, the length-delimited form used for nested
            // messages.
            if (bonusInfo_ != null)
            {
                output.WriteRawTag(50);
                output.WriteMessage(BonusInfo);
            }

            if (AwardNoticeId != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(AwardNoticeId);
            }

            if (RpcId != 0)
            {
                // 208, 5 is the two-byte varint of tag 720, field 90 varint: 720 & 0x7F = 80,
                // setting the continuation bit gives 208, and 720 >> 7 = 5.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }

            if (Error != 0)
            {
                // 216, 5 encodes 728 (field 91 varint), and below, 226, 5 encodes 738 (field 92
                // with wire type 2 for the string's length-prefixed bytes).
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }

            if (Message.Length != 0)
            {
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }

        /// <summary>
        /// Must return exactly the byte count WriteTo produces, because a parent's WriteMessage
        /// uses it as the length prefix; the sum runs in a different order from WriteTo, which does
        /// not change the total. Fields 1 to 15 cost one tag byte and fields 90 and up cost two.
        /// Example: State = 1, RpcId = 300 and Message = "ok" give (1+1) + (2+2) + (2+1+2) = 11
        /// bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (Error != 0)
            {
                // A negative Error is sign-extended to a 10-byte varint, so Error = -1 costs 2 +
                // 10 = 12 bytes.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }

            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            if (State != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
            }

            if (info_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
            }

            if (RemainingCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainingCount);
            }

            if (TotalGold != 0L)
            {
                // Varints carry 7 bits per byte: TotalGold = 1,000,000 needs 20 bits, so it takes
                // 3 bytes and adds 1 + 3 = 4 here.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
            }

            if (Type != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
            }

            if (bonusInfo_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(BonusInfo);
            }

            if (AwardNoticeId != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AwardNoticeId);
            }

            return size;
        }

        /// <summary>
        /// This replaces rather than merges: every field is reset before reading, so a pooled
        /// instance carries nothing from its previous use, and fields missing from the input stay
        /// at these defaults.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            State = 0;
            if (info_ != null)
            {
                // The old nested message goes back to the pool before the reference is dropped, so
                // any Info object a caller took from this instance earlier is no longer theirs to
                // use.
                MessagePool.Instance.Recycle(info_);
            }

            info_ = null;
            RemainingCount = 0;
            TotalGold = 0L;
            Type = 0;
            if (bonusInfo_ != null)
            {
                MessagePool.Instance.Recycle(bonusInfo_);
            }

            bonusInfo_ = null;
            AwardNoticeId = 0L;
            RpcId = 0;
            Error = 0;
            Message = "";
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop; when this message is nested, that limit is its length prefix.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        // Unknown tags, including a known field number that arrives with a
                        // different wire type, are skipped and not stored, so re-serialising drops
                        // them.
                        input.SkipLastField();
                        break;
                    }
                    case 8:
                    {
                        State = input.ReadInt32();
                        break;
                    }
                    case 18:
                    {
                        // info_ is null on the first occurrence because of the reset above, so a
                        // fresh instance is created with new rather than taken from MessagePool;
                        // if field 2 appears again, ReadMessage reads into that same instance.
                        if (info_ == null)
                        {
                            info_ = new M_Slots_PiggyBanker_Info();
                        }

                        input.ReadMessage(info_);
                        break;
                    }
                    case 24:
                    {
                        RemainingCount = input.ReadInt32();
                        break;
                    }
                    case 32:
                    {
                        TotalGold = input.ReadInt64();
                        break;
                    }
                    case 40:
                    {
                        Type = input.ReadInt32();
                        break;
                    }
                    case 50:
                    {
                        // Same pattern as field 2: created on the first occurrence of field 6 and
                        // read into again if the field repeats.
                        if (bonusInfo_ == null)
                        {
                            bonusInfo_ = new M_Slots_PiggyBanker_Bonus_Info();
                        }

                        input.ReadMessage(bonusInfo_);
                        break;
                    }
                    case 56:
                    {
                        AwardNoticeId = input.ReadInt64();
                        break;
                    }
                    // 720, 728 and 738 are the decoded values of the two-byte tags that WriteTo
                    // emits for RpcId, Error and Message.
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 728:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 738:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region C2MP_SlotsPiggyBanker_Test_Bonus

    /// <summary>
    /// Request registered as 10433 with Type at field 1, Index at field 2, RpcId at field 90 and
    /// ActorId at field 94. It holds only scalars, so MergeFrom has nothing to recycle.
    /// </summary>
    [ETModel.MessageAttribute(10433)]
    public class C2MP_SlotsPiggyBanker_Test_Bonus : Google.Protobuf.IMessage, IActorMapMessage
    {
        public static Google.Protobuf.MessageParser<C2MP_SlotsPiggyBanker_Test_Bonus> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<C2MP_SlotsPiggyBanker_Test_Bonus> _parser =
            new Google.Protobuf.MessageParser<C2MP_SlotsPiggyBanker_Test_Bonus>(() => { return (C2MP_SlotsPiggyBanker_Test_Bonus)MessagePool.Instance.Fetch(typeof(C2MP_SlotsPiggyBanker_Test_Bonus)); });

        private int rpcId_;

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        /// <summary>
        /// ActorId sits at field 94 in this message, tag 752; the value 0 is treated as unset and
        /// is never written.
        /// </summary>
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

        private int index_;

        public int Index
        {
            get { return index_; }
            set { index_ = value; }
        }

        /// <summary>
        /// Writes Type and Index first, then the two-byte-tag fields, keeping ascending field
        /// order; zeros are left out.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Type != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }

            if (Index != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Index);
            }

            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }

            if (ActorId != 0L)
            {
                // 240, 5 is the varint of 752: 752 & 0x7F = 112, adding the continuation bit gives
                // 240, and 752 >> 7 = 5.
                output.WriteRawTag(240, 5);
                output.WriteInt64(ActorId);
            }
        }

        /// <summary>
        /// Example: Type = 2, Index = 0, RpcId = 5 and ActorId = 2^40 give (1+1) + 0 + (2+1) +
        /// (2+6) = 13 bytes, since 2^40 needs 41 bits and so six 7-bit groups.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            if (Type != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
            }

            if (Index != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
            }

            return size;
        }

        /// <summary>
        /// Resets all four fields before reading; tag 16 is field 2 varint and 752 is field 94
        /// varint.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            Type = 0;
            Index = 0;
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 8:
                    {
                        Type = input.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        Index = input.ReadInt32();
                        break;
                    }
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 752:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region C2MP_SlotsPiggyBanker_Test_FreeGame

    /// <summary>
    /// Request registered as 10434 whose only data field is ScatterCount at field 1; otherwise it
    /// uses the same RpcId and ActorId layout as the 10433 request.
    /// </summary>
    [ETModel.MessageAttribute(10434)]
    public class C2MP_SlotsPiggyBanker_Test_FreeGame : Google.Protobuf.IMessage, IActorMapMessage
    {
        public static Google.Protobuf.MessageParser<C2MP_SlotsPiggyBanker_Test_FreeGame> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<C2MP_SlotsPiggyBanker_Test_FreeGame> _parser =
            new Google.Protobuf.MessageParser<C2MP_SlotsPiggyBanker_Test_FreeGame>(() => { return (C2MP_SlotsPiggyBanker_Test_FreeGame)MessagePool.Instance.Fetch(typeof(C2MP_SlotsPiggyBanker_Test_FreeGame)); });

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

        private int scatterCount_;

        public int ScatterCount
        {
            get { return scatterCount_; }
            set { scatterCount_ = value; }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ScatterCount != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ScatterCount);
            }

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

        /// <summary>
        /// ScatterCount = 3 with RpcId and ActorId unset gives 1 + 1 = 2 bytes; an all-default
        /// instance gives 0, and WriteTo then writes nothing.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            if (ScatterCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ScatterCount);
            }

            return size;
        }

        /// <summary>
        /// Any other tag, such as 16 from a 10433 payload, falls to default and is skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            ScatterCount = 0;
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 8:
                    {
                        ScatterCount = input.ReadInt32();
                        break;
                    }
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 752:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region C2MH_JackPot

    /// <summary>
    /// Message 10435 has no data fields, only RpcId at field 90 and ActorId at field 94, both
    /// optional on the wire.
    /// </summary>
    [ETModel.MessageAttribute(10435)]
    public class C2MH_JackPot : Google.Protobuf.IMessage, IActorMessage
    {
        public static Google.Protobuf.MessageParser<C2MH_JackPot> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<C2MH_JackPot> _parser =
            new Google.Protobuf.MessageParser<C2MH_JackPot>(() => { return (C2MH_JackPot)MessagePool.Instance.Fetch(typeof(C2MH_JackPot)); });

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

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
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

        /// <summary>
        /// RpcId = 1 with ActorId = 0 gives 2 + 1 = 3 bytes; with both at default the payload is
        /// empty.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 752:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region MH2C_JackPot

    /// <summary>
    /// Message 10436 carries a list of M_JackPot_Info entries at field 1 and ActorId at field 91,
    /// tag 728, the same number the response types here use for Error.
    /// </summary>
    [ETModel.MessageAttribute(10436)]
    public class MH2C_JackPot : Google.Protobuf.IMessage, IActorMessage
    {
        public static Google.Protobuf.MessageParser<MH2C_JackPot> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<MH2C_JackPot> _parser =
            new Google.Protobuf.MessageParser<MH2C_JackPot>(() => { return (MH2C_JackPot)MessagePool.Instance.Fetch(typeof(MH2C_JackPot)); });

        /// <summary>
        /// Codec for field 1 as a length-delimited message (tag 10 = 1 &lt;&lt; 3 | 2). It writes
        /// each entry with its own tag and length and reads entries through M_JackPot_Info.Parser,
        /// so decoded entries come from MessagePool.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<M_JackPot_Info> _repeated_info_codec = Google.Protobuf.FieldCodec.ForMessage(10, M_JackPot_Info.Parser);
        /// <summary>
        /// Starts as an empty list; WriteTo, CalculateSize and MergeFrom all dereference it, so
        /// Info must not be set to null.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<M_JackPot_Info> info_ = new Google.Protobuf.Collections.RepeatedField<M_JackPot_Info>();

        private long actorId_;

        public long ActorId
        {
            get { return actorId_; }
            set { actorId_ = value; }
        }

        public Google.Protobuf.Collections.RepeatedField<M_JackPot_Info> Info
        {
            get { return info_; }
            set { info_ = value; }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // An empty list writes nothing, and a list of three entries writes tag 10, a length
            // and the entry bytes three times; the list goes before ActorId to keep ascending
            // field order.
            this.info_.WriteTo(output, _repeated_info_codec);
            if (ActorId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(ActorId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            // For each entry this adds one tag byte, the length varint and the entry's own
            // CalculateSize. Example: an entry with GameId = 5 and JP = 0 is 2 bytes, so it costs
            // 1 + 1 + 2 = 4.
            size += this.info_.CalculateSize(_repeated_info_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Each existing entry goes back to MessagePool before the list is cleared, so entries
            // from an earlier decode must not be used afterwards.
            for (int i = 0; i < this.info_.Count; i++)
            {
                MessagePool.Instance.Recycle(this.info_[i]);
            }

            this.info_.Clear();
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 10:
                    {
                        // Each tag-10 occurrence appends one entry, so entries build up in wire
                        // order after the Clear above, and duplicates are kept.
                        this.info_.AddEntriesFrom(input, _repeated_info_codec);
                        break;
                    }
                    case 728:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region M_JackPot_Info

    /// <summary>
    /// Entry type 10437, used by the 10436 list codec, holding GameId at field 1 and a 64-bit JP
    /// value at field 2; both are varints with one-byte tags.
    /// </summary>
    [ETModel.MessageAttribute(10437)]
    public class M_JackPot_Info : Google.Protobuf.IMessage, IMessage
    {
        public static Google.Protobuf.MessageParser<M_JackPot_Info> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<M_JackPot_Info> _parser =
            new Google.Protobuf.MessageParser<M_JackPot_Info>(() => { return (M_JackPot_Info)MessagePool.Instance.Fetch(typeof(M_JackPot_Info)); });

        private int gameId_;

        public int GameId
        {
            get { return gameId_; }
            set { gameId_ = value; }
        }

        private long jP_;

        public long JP
        {
            get { return jP_; }
            set { jP_ = value; }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (GameId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(GameId);
            }

            if (JP != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(JP);
            }
        }

        /// <summary>
        /// GameId = 5 and JP = 150,000 give (1+1) + (1+3) = 6 bytes, since 150,000 needs 18 bits
        /// and so three varint bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (GameId != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GameId);
            }

            if (JP != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(JP);
            }

            return size;
        }

        /// <summary>
        /// Both values are reset so an entry fetched from the pool by the list's parser starts with
        /// no leftover data.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            GameId = 0;
            JP = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 8:
                    {
                        GameId = input.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        JP = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region MP2C_SlotsPiggyBanker_JP

    /// <summary>
    /// Message 10438 with two 64-bit values at fields 3 and 4 (tags 24 and 32) and ActorId at field
    /// 91, tag 728; it uses no field 1 or 2.
    /// </summary>
    [ETModel.MessageAttribute(10438)]
    public class MP2C_SlotsPiggyBanker_JP : Google.Protobuf.IMessage, IActorMessage
    {
        public static Google.Protobuf.MessageParser<MP2C_SlotsPiggyBanker_JP> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<MP2C_SlotsPiggyBanker_JP> _parser =
            new Google.Protobuf.MessageParser<MP2C_SlotsPiggyBanker_JP>(() => { return (MP2C_SlotsPiggyBanker_JP)MessagePool.Instance.Fetch(typeof(MP2C_SlotsPiggyBanker_JP)); });

        private long actorId_;

        public long ActorId
        {
            get { return actorId_; }
            set { actorId_ = value; }
        }

        private long major_;

        public long Major
        {
            get { return major_; }
            set { major_ = value; }
        }

        private long grand_;

        public long Grand
        {
            get { return grand_; }
            set { grand_ = value; }
        }

        /// <summary>
        /// Writes Major, Grand and then ActorId in ascending field order. A Major or Grand of 0
        /// looks the same on the wire as one that was never set.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Major != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Major);
            }

            if (Grand != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(Grand);
            }

            if (ActorId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(ActorId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            if (Major != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Major);
            }

            if (Grand != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Grand);
            }

            return size;
        }

        /// <summary>
        /// Tags 8 and 16 are not handled here and are skipped, so only fields 3, 4 and 91 reach
        /// this object.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            Major = 0L;
            Grand = 0L;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 24:
                    {
                        Major = input.ReadInt64();
                        break;
                    }
                    case 32:
                    {
                        Grand = input.ReadInt64();
                        break;
                    }
                    case 728:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region C2MH_OnlineRewards_Info

    /// <summary>
    /// Request 10439 carries only RpcId at field 90 and ActorId at field 94, the same layout as the
    /// 10435 and 10441 messages, so their encoded bodies are identical for equal values.
    /// </summary>
    [ETModel.MessageAttribute(10439)]
    public class C2MH_OnlineRewards_Info : Google.Protobuf.IMessage, IActorRequest
    {
        public static Google.Protobuf.MessageParser<C2MH_OnlineRewards_Info> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<C2MH_OnlineRewards_Info> _parser =
            new Google.Protobuf.MessageParser<C2MH_OnlineRewards_Info>(() => { return (C2MH_OnlineRewards_Info)MessagePool.Instance.Fetch(typeof(C2MH_OnlineRewards_Info)); });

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

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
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
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            return size;
        }

        /// <summary>
        /// Tag 720 decodes to field 90 and 752 to field 94, the numbers WriteTo encodes as 208, 5
        /// and 240, 5.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 752:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Response 10440 with State, Time and Num at fields 1 to 3, plus RpcId, Error and Message at
    /// fields 90 to 92 in the same layout as the 10432 response.
    /// </summary>
    [ETModel.MessageAttribute(10440)]
    public class MH2C_OnlineRewards_Info : Google.Protobuf.IMessage, IActorResponse
    {
        public static Google.Protobuf.MessageParser<MH2C_OnlineRewards_Info> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<MH2C_OnlineRewards_Info> _parser =
            new Google.Protobuf.MessageParser<MH2C_OnlineRewards_Info>(() => { return (MH2C_OnlineRewards_Info)MessagePool.Instance.Fetch(typeof(MH2C_OnlineRewards_Info)); });

        private int rpcId_;

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        private int error_;

        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        /// <summary>
        /// Empty rather than null from the start, and the setter throws on null, so the Length
        /// checks below never meet a null string.
        /// </summary>
        private string message_ = "";

        public string Message
        {
            get { return message_; }
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        private int state_;

        public int State
        {
            get { return state_; }
            set { state_ = value; }
        }

        private long time_;

        public long Time
        {
            get { return time_; }
            set { time_ = value; }
        }

        private int num_;

        public int Num
        {
            get { return num_; }
            set { num_ = value; }
        }

        /// <summary>
        /// Emits State, Time and Num (tags 8, 16, 24) and then RpcId, Error and Message, leaving
        /// out each one that holds its default.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (State != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }

            if (Time != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Time);
            }

            if (Num != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Num);
            }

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
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }

        /// <summary>
        /// Example: Time = 3,600 needs 12 bits and so two varint bytes, adding 1 + 2 = 3; with Num
        /// = 1 and all else at default, the total is 3 + 2 = 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }

            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }

            if (State != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
            }

            if (Time != 0L)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Time);
            }

            if (Num != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Num);
            }

            return size;
        }

        /// <summary>
        /// Resets all six fields, setting Message back to the empty string, before reading; 738 is
        /// the string field's tag with wire type 2.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            State = 0;
            Time = 0L;
            Num = 0;
            RpcId = 0;
            Error = 0;
            Message = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 8:
                    {
                        State = input.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        Time = input.ReadInt64();
                        break;
                    }
                    case 24:
                    {
                        Num = input.ReadInt32();
                        break;
                    }
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 728:
                    {
                        Error = input.ReadInt32();
                        break;
                    }
                    case 738:
                    {
                        Message = input.ReadString();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Request 10441 with the same RpcId (field 90) and ActorId (field 94) layout as the 10439
    /// request.
    /// </summary>
    [ETModel.MessageAttribute(10441)]
    public class C2MH_OnlineRewards_Get : Google.Protobuf.IMessage, IActorRequest
    {
        /// <summary>
        /// Like every parser here, it takes instances from MessagePool, and MergeFrom's resets
        /// clear whatever a reused one held.
        /// </summary>
        public static Google.Protobuf.MessageParser<C2MH_OnlineRewards_Get> Parser
        {
            get { return _parser; }
        }

        private static readonly Google.Protobuf.MessageParser<C2MH_OnlineRewards_Get> _parser =
            new Google.Protobuf.MessageParser<C2MH_OnlineRewards_Get>(() => { return (C2MH_OnlineRewards_Get)MessagePool.Instance.Fetch(typeof(C2MH_OnlineRewards_Get)); });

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

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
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
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }

            if (ActorId != 0L)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }

            return size;
        }

        /// <summary>
        /// As in the other request types, unknown tags are skipped, and fields absent from the
        /// input keep the defaults set here.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                    case 720:
                    {
                        RpcId = input.ReadInt32();
                        break;
                    }
                    case 752:
                    {
                        ActorId = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }
}
