/*
 * Groups twenty optional nested messages, using field numbers 1 through 20, each encoded as a
 * length-delimited protobuf field whose body its own type writes. Eleven fields share
 * M_Record_Slots and five share M_Record_Fish, while Personal, SlotsFaFaFa, MMJL and PAMAN each
 * have a type of their own. A null field is simply absent on the wire. WriteTo, CalculateSize and
 * the switch in MergeFrom must list the same twenty tags. MergeFrom first recycles every held
 * child to MessagePool, because Parser obtains its instances from that pool.
 */
using ETModel;
using Google.Protobuf;
namespace ETHotfix
{
    [ETModel.MessageAttribute((ushort)10341)]
    public class M_PlayerRecord : Google.Protobuf.IMessage, IMessage
    {
        /// <summary>
        /// Field 1, tag 10. Each property here is a plain reference with no copy or null check, so
        /// the setter stores the very object the caller passes in.
        /// </summary>
        private M_Record_Personal personal_;
        public M_Record_Personal Personal
        {
            get { return personal_; }
            set { personal_ = value; }
        }



        /// <summary>
        /// Fields 2 and 3 both hold M_Record_Slots, and on the wire only their tags, 18 and 26,
        /// tell them apart.
        /// </summary>
        private M_Record_Slots slotsDFDC1_;
        public M_Record_Slots SlotsDFDC1
        {
            get { return slotsDFDC1_; }
            set { slotsDFDC1_ = value; }
        }



        private M_Record_Slots slotsDFDC2_;
        public M_Record_Slots SlotsDFDC2
        {
            get { return slotsDFDC2_; }
            set { slotsDFDC2_ = value; }
        }



        /// <summary>
        /// Fields 4 and 5, tags 34 and 42, use the shared M_Record_Slots type again.
        /// </summary>
        private M_Record_Slots slotsFiveDragon1_;
        public M_Record_Slots SlotsFiveDragon1
        {
            get { return slotsFiveDragon1_; }
            set { slotsFiveDragon1_ = value; }
        }



        private M_Record_Slots slotsFiveDragon2_;
        public M_Record_Slots SlotsFiveDragon2
        {
            get { return slotsFiveDragon2_; }
            set { slotsFiveDragon2_ = value; }
        }



        /// <summary>
        /// Field 6, tag 50, is the only field of type M_Record_Slots_FaFaFa.
        /// </summary>
        private M_Record_Slots_FaFaFa slotsFaFaFa_;
        public M_Record_Slots_FaFaFa SlotsFaFaFa
        {
            get { return slotsFaFaFa_; }
            set { slotsFaFaFa_ = value; }
        }



        /// <summary>
        /// Fields 7 and 8, tags 58 and 66, are both M_Record_Fish.
        /// </summary>
        private M_Record_Fish fishBNCF_;
        public M_Record_Fish FishBNCF
        {
            get { return fishBNCF_; }
            set { fishBNCF_ = value; }
        }



        private M_Record_Fish fishSSS_;
        public M_Record_Fish FishSSS
        {
            get { return fishSSS_; }
            set { fishSSS_ = value; }
        }



        /// <summary>
        /// Fields 9 and 10, tags 74 and 82, are the only fields of types M_Record_MMJL and
        /// M_Record_PAMAN.
        /// </summary>
        private M_Record_MMJL mMJL_;
        public M_Record_MMJL MMJL
        {
            get { return mMJL_; }
            set { mMJL_ = value; }
        }



        private M_Record_PAMAN pAMAN_;
        public M_Record_PAMAN PAMAN
        {
            get { return pAMAN_; }
            set { pAMAN_ = value; }
        }



        /// <summary>
        /// Fields 11 through 15 continue in order with tags 90, 98, 106, 114 and 122, mixing the
        /// Slots and Fish types.
        /// </summary>
        private M_Record_Slots slotsPanda_;
        public M_Record_Slots SlotsPanda
        {
            get { return slotsPanda_; }
            set { slotsPanda_ = value; }
        }



        private M_Record_Fish fishLW_;
        public M_Record_Fish FishLW
        {
            get { return fishLW_; }
            set { fishLW_ = value; }
        }



        private M_Record_Slots slotsPiggyBanker_;
        public M_Record_Slots SlotsPiggyBanker
        {
            get { return slotsPiggyBanker_; }
            set { slotsPiggyBanker_ = value; }
        }



        private M_Record_Fish fishJurassic_;
        public M_Record_Fish FishJurassic
        {
            get { return fishJurassic_; }
            set { fishJurassic_ = value; }
        }



        /// <summary>
        /// Field 15 is the last field whose tag, 122 = (15 &lt;&lt; 3) | 2, fits in one varint
        /// byte. Every later tag needs two bytes.
        /// </summary>
        private M_Record_Fish fishHW_;
        public M_Record_Fish FishHW
        {
            get { return fishHW_; }
            set { fishHW_ = value; }
        }



        /// <summary>
        /// Field 16 gives tag (16 &lt;&lt; 3) | 2 = 130, written as bytes 130,1. Fields 17 to 20
        /// follow at tags 138, 146, 154 and 162, and all of them are M_Record_Slots.
        /// </summary>
        private M_Record_Slots slotsZeus_;
        public M_Record_Slots SlotsZeus
        {
            get { return slotsZeus_; }
            set { slotsZeus_ = value; }
        }



        private M_Record_Slots slotsStarlightPrincess_;
        public M_Record_Slots SlotsStarlightPrincess
        {
            get { return slotsStarlightPrincess_; }
            set { slotsStarlightPrincess_ = value; }
        }



        private M_Record_Slots slotsSweetBonanza_;
        public M_Record_Slots SlotsSweetBonanza
        {
            get { return slotsSweetBonanza_; }
            set { slotsSweetBonanza_ = value; }
        }



        private M_Record_Slots slotsGatotKaca_;
        public M_Record_Slots SlotsGatotKaca
        {
            get { return slotsGatotKaca_; }
            set { slotsGatotKaca_ = value; }
        }



        private M_Record_Slots slotsMahjongWins_;
        public M_Record_Slots SlotsMahjongWins
        {
            get { return slotsMahjongWins_; }
            set { slotsMahjongWins_ = value; }
        }



        public static Google.Protobuf.MessageParser<M_PlayerRecord> Parser { get { return _parser; } }
        /// <summary>
        /// Parser builds instances through MessagePool rather than a constructor. MergeFrom's reset
        /// of all twenty fields is what keeps children from an earlier use out of a newly parsed
        /// object.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<M_PlayerRecord> _parser = new Google.Protobuf.MessageParser<M_PlayerRecord>(() => { return (M_PlayerRecord)MessagePool.Instance.Fetch(typeof(M_PlayerRecord)) as M_PlayerRecord; });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Fields are written in ascending field-number order. WriteMessage writes each one as
            // its tag bytes, then the child's length, then the child's bytes. Null children are
            // skipped entirely.
            if (Personal != null) { output.WriteRawTag(10); output.WriteMessage(Personal); }
            if (SlotsDFDC1 != null) { output.WriteRawTag(18); output.WriteMessage(SlotsDFDC1); }
            if (SlotsDFDC2 != null) { output.WriteRawTag(26); output.WriteMessage(SlotsDFDC2); }
            if (SlotsFiveDragon1 != null) { output.WriteRawTag(34); output.WriteMessage(SlotsFiveDragon1); }
            if (SlotsFiveDragon2 != null) { output.WriteRawTag(42); output.WriteMessage(SlotsFiveDragon2); }
            if (SlotsFaFaFa != null) { output.WriteRawTag(50); output.WriteMessage(SlotsFaFaFa); }
            if (FishBNCF != null) { output.WriteRawTag(58); output.WriteMessage(FishBNCF); }
            if (FishSSS != null) { output.WriteRawTag(66); output.WriteMessage(FishSSS); }
            if (MMJL != null) { output.WriteRawTag(74); output.WriteMessage(MMJL); }
            if (PAMAN != null) { output.WriteRawTag(82); output.WriteMessage(PAMAN); }
            if (SlotsPanda != null) { output.WriteRawTag(90); output.WriteMessage(SlotsPanda); }
            if (FishLW != null) { output.WriteRawTag(98); output.WriteMessage(FishLW); }
            if (SlotsPiggyBanker != null) { output.WriteRawTag(106); output.WriteMessage(SlotsPiggyBanker); }
            if (FishJurassic != null) { output.WriteRawTag(114); output.WriteMessage(FishJurassic); }
            if (FishHW != null) { output.WriteRawTag(122); output.WriteMessage(FishHW); }
            // From field 16 on, the tag needs two varint bytes: 130,1 decodes to (130 & 0x7F) + (1
            // << 7) = 2 + 128 = 130.
            if (SlotsZeus != null) { output.WriteRawTag(130, 1); output.WriteMessage(SlotsZeus); }
            if (SlotsStarlightPrincess != null) { output.WriteRawTag(138, 1); output.WriteMessage(SlotsStarlightPrincess); }
            if (SlotsSweetBonanza != null) { output.WriteRawTag(146, 1); output.WriteMessage(SlotsSweetBonanza); }
            if (SlotsGatotKaca != null) { output.WriteRawTag(154, 1); output.WriteMessage(SlotsGatotKaca); }
            // The order here only affects byte layout, since MergeFrom accepts the tags in any
            // order.
            if (SlotsMahjongWins != null) { output.WriteRawTag(162, 1); output.WriteMessage(SlotsMahjongWins); }
        }

        public int CalculateSize()
        {
            // Each present child costs its tag bytes plus ComputeMessageSize, which counts the
            // length prefix and the child's encoded size. A child that encodes to zero bytes still
            // adds 2 here: 1 for its tag and 1 for a 0 length.
            int size = 0; if (personal_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Personal); }
            if (slotsDFDC1_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsDFDC1); }
            if (slotsDFDC2_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsDFDC2); }
            if (slotsFiveDragon1_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsFiveDragon1); }
            if (slotsFiveDragon2_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsFiveDragon2); }
            if (slotsFaFaFa_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsFaFaFa); }
            if (fishBNCF_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FishBNCF); }
            if (fishSSS_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FishSSS); }
            if (mMJL_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MMJL); }
            if (pAMAN_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PAMAN); }
            if (slotsPanda_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsPanda); }
            if (fishLW_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FishLW); }
            if (slotsPiggyBanker_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsPiggyBanker); }
            if (fishJurassic_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FishJurassic); }
            if (fishHW_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FishHW); }
            // The tags of fields 16 to 20 take two bytes, so these lines add 2. This must match
            // the two-byte WriteRawTag calls in WriteTo, or the computed size will disagree with
            // the bytes written.
            if (slotsZeus_ != null) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsZeus); }
            if (slotsStarlightPrincess_ != null) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsStarlightPrincess); }
            if (slotsSweetBonanza_ != null) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsSweetBonanza); }
            if (slotsGatotKaca_ != null) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsGatotKaca); }
            if (slotsMahjongWins_ != null) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(SlotsMahjongWins); }
            // The total excludes this message's own tag and length prefix. An enclosing message
            // such as MH2C_PlayerRecord adds those through ComputeMessageSize.
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Every held child is passed to MessagePool.Recycle and then nulled before any
            // reading. Fields absent from the input therefore end as null instead of keeping
            // children from an earlier use.
            if (personal_ != null) { MessagePool.Instance.Recycle(personal_); }
            personal_ = null;
            if (slotsDFDC1_ != null) { MessagePool.Instance.Recycle(slotsDFDC1_); }
            slotsDFDC1_ = null;
            if (slotsDFDC2_ != null) { MessagePool.Instance.Recycle(slotsDFDC2_); }
            slotsDFDC2_ = null;
            if (slotsFiveDragon1_ != null) { MessagePool.Instance.Recycle(slotsFiveDragon1_); }
            slotsFiveDragon1_ = null;
            if (slotsFiveDragon2_ != null) { MessagePool.Instance.Recycle(slotsFiveDragon2_); }
            slotsFiveDragon2_ = null;
            if (slotsFaFaFa_ != null) { MessagePool.Instance.Recycle(slotsFaFaFa_); }
            slotsFaFaFa_ = null;
            if (fishBNCF_ != null) { MessagePool.Instance.Recycle(fishBNCF_); }
            fishBNCF_ = null;
            if (fishSSS_ != null) { MessagePool.Instance.Recycle(fishSSS_); }
            fishSSS_ = null;
            if (mMJL_ != null) { MessagePool.Instance.Recycle(mMJL_); }
            mMJL_ = null;
            if (pAMAN_ != null) { MessagePool.Instance.Recycle(pAMAN_); }
            pAMAN_ = null;
            if (slotsPanda_ != null) { MessagePool.Instance.Recycle(slotsPanda_); }
            slotsPanda_ = null;
            if (fishLW_ != null) { MessagePool.Instance.Recycle(fishLW_); }
            fishLW_ = null;
            if (slotsPiggyBanker_ != null) { MessagePool.Instance.Recycle(slotsPiggyBanker_); }
            slotsPiggyBanker_ = null;
            if (fishJurassic_ != null) { MessagePool.Instance.Recycle(fishJurassic_); }
            fishJurassic_ = null;
            if (fishHW_ != null) { MessagePool.Instance.Recycle(fishHW_); }
            fishHW_ = null;
            // Fields 16 to 20 are reset the same way as the fifteen above. The order of these
            // resets has no effect, since each one touches only its own field.
            if (slotsZeus_ != null) { MessagePool.Instance.Recycle(slotsZeus_); }
            slotsZeus_ = null;
            if (slotsStarlightPrincess_ != null) { MessagePool.Instance.Recycle(slotsStarlightPrincess_); }
            slotsStarlightPrincess_ = null;
            if (slotsSweetBonanza_ != null) { MessagePool.Instance.Recycle(slotsSweetBonanza_); }
            slotsSweetBonanza_ = null;
            if (slotsGatotKaca_ != null) { MessagePool.Instance.Recycle(slotsGatotKaca_); }
            slotsGatotKaca_ = null;
            if (slotsMahjongWins_ != null) { MessagePool.Instance.Recycle(slotsMahjongWins_); }
            slotsMahjongWins_ = null;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Tags this switch does not know are skipped, so data for field numbers
                    // outside 1 to 20 is discarded without error.
                    default: input.SkipLastField(); break;
                    // A child is created with new, not fetched from the pool, and only while the
                    // field is still null. A tag repeated in the input reads into the child
                    // created for its first occurrence.
                    case 10: { if (personal_ == null) { personal_ = new ETHotfix.M_Record_Personal(); } input.ReadMessage(personal_); break; }
                    case 18: { if (slotsDFDC1_ == null) { slotsDFDC1_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsDFDC1_); break; }
                    case 26: { if (slotsDFDC2_ == null) { slotsDFDC2_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsDFDC2_); break; }
                    case 34: { if (slotsFiveDragon1_ == null) { slotsFiveDragon1_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsFiveDragon1_); break; }
                    case 42: { if (slotsFiveDragon2_ == null) { slotsFiveDragon2_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsFiveDragon2_); break; }
                    case 50: { if (slotsFaFaFa_ == null) { slotsFaFaFa_ = new ETHotfix.M_Record_Slots_FaFaFa(); } input.ReadMessage(slotsFaFaFa_); break; }
                    // The cases for fields 7, 8, 12, 14 and 15 construct M_Record_Fish. Each
                    // case's type must match the type WriteTo serialized for that tag, or the
                    // child's bytes are read by the wrong parser.
                    case 58: { if (fishBNCF_ == null) { fishBNCF_ = new ETHotfix.M_Record_Fish(); } input.ReadMessage(fishBNCF_); break; }
                    case 66: { if (fishSSS_ == null) { fishSSS_ = new ETHotfix.M_Record_Fish(); } input.ReadMessage(fishSSS_); break; }
                    case 74: { if (mMJL_ == null) { mMJL_ = new ETHotfix.M_Record_MMJL(); } input.ReadMessage(mMJL_); break; }
                    case 82: { if (pAMAN_ == null) { pAMAN_ = new ETHotfix.M_Record_PAMAN(); } input.ReadMessage(pAMAN_); break; }
                    case 90: { if (slotsPanda_ == null) { slotsPanda_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsPanda_); break; }
                    case 98: { if (fishLW_ == null) { fishLW_ = new ETHotfix.M_Record_Fish(); } input.ReadMessage(fishLW_); break; }
                    case 106: { if (slotsPiggyBanker_ == null) { slotsPiggyBanker_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsPiggyBanker_); break; }
                    case 114: { if (fishJurassic_ == null) { fishJurassic_ = new ETHotfix.M_Record_Fish(); } input.ReadMessage(fishJurassic_); break; }
                    case 122: { if (fishHW_ == null) { fishHW_ = new ETHotfix.M_Record_Fish(); } input.ReadMessage(fishHW_); break; }
                    // Case 130 matches because ReadTag returns the full decoded tag, not the raw
                    // bytes 130,1. The value 130 is field 16 with wire type 2.
                    case 130: { if (slotsZeus_ == null) { slotsZeus_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsZeus_); break; }
                    case 138: { if (slotsStarlightPrincess_ == null) { slotsStarlightPrincess_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsStarlightPrincess_); break; }
                    case 146: { if (slotsSweetBonanza_ == null) { slotsSweetBonanza_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsSweetBonanza_); break; }
                    case 154: { if (slotsGatotKaca_ == null) { slotsGatotKaca_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsGatotKaca_); break; }
                    // Field 20, tag 162, is the highest tag handled. A new field needs its tag
                    // added here, in WriteTo and in CalculateSize together.
                    case 162: { if (slotsMahjongWins_ == null) { slotsMahjongWins_ = new ETHotfix.M_Record_Slots(); } input.ReadMessage(slotsMahjongWins_); break; }
                }
            }
        }
    }
}
