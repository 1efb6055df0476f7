/*
 * Two protobuf messages: a flat player-profile record, and a reply that carries one such record
 * plus a call id, an error code and a message text. Each class keeps three methods in step with
 * Google.Protobuf streams: CalculateSize predicts the encoded byte count, WriteTo emits each
 * non-default field as a wire tag followed by its value, and MergeFrom clears every field and then
 * reads tags until the input ends. Both parsers get instances from MessagePool. The reply hands
 * its previous nested record back to that pool before decoding, and it reads the record as a
 * length-delimited field through the record's own MergeFrom.
 */
namespace ETHotfix
{
    using ETModel;
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using Google.Protobuf.WellKnownTypes;

    /// <summary>
    /// A flat record of scalar and string fields. A field equal to its type's default (0, false or
    /// an empty string) is neither counted nor written, so the reader cannot tell "sent as default"
    /// from "not sent". Adding a field means changing WriteTo, CalculateSize and MergeFrom
    /// together, with the same tag bytes and the same default test in each.
    /// </summary>
    [ETModel.Message(10016)]
    public class UserInfo : Google.Protobuf.IMessage, IMessage
    {
        /// <summary>
        /// Entry point for decoding: the parser builds an instance with the factory below and fills
        /// it through MergeFrom.
        /// </summary>
        public static Google.Protobuf.MessageParser<UserInfo> Parser { get { return _parser; } }

        /// <summary>
        /// The factory fetches from MessagePool instead of calling the constructor. MergeFrom
        /// resets every field before reading, so an instance from Fetch starts from defaults no
        /// matter how it was used before.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<UserInfo> _parser = new Google.Protobuf.MessageParser<UserInfo>(() => (UserInfo)MessagePool.Instance.Fetch(typeof(UserInfo)));

        /// <summary>
        /// String fields start as "" and their setters reject null through CheckNotNull, which
        /// throws ArgumentNullException. That keeps the .Length tests in WriteTo and CalculateSize
        /// from ever dereferencing null.
        /// </summary>
        private string sName_ = "";
        private string sPic_ = "";
        private string phone_ = "";
        private string signature_ = "";
        private string whatsAppNum_ = "";
        private string youTubeUrl_ = "";

        public long NPlayerId { get; set; }
        public long NGold { get; set; }
        /// <summary>
        /// Assigning null here throws rather than storing it; use "" to mean "no name".
        /// </summary>
        public string SName { get { return sName_; } set { sName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        public string SPic { get { return sPic_; } set { sPic_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        public int TotalHeadFrame { get; set; }
        public int HeadFrame { get; set; }
        public long VipExp { get; set; }
        /// <summary>
        /// The only floating-point field; it is encoded as a fixed 8-byte value, not a varint.
        /// </summary>
        public double Exp { get; set; }
        public string Phone { get { return phone_; } set { phone_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        public string Signature { get { return signature_; } set { signature_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        public int ModifyNameRemainedNum { get; set; }
        public int RoleType { get; set; }
        public string WhatsAppNum { get { return whatsAppNum_; } set { whatsAppNum_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        public bool IsBindingFacebook { get; set; }
        /// <summary>
        /// Field numbers jump from 15 to 32 here, so this field and every one after it uses a
        /// two-byte tag.
        /// </summary>
        public int JjjRemainedNum { get; set; }
        public int GiftBag { get; set; }
        public int GiftPasswordState { get; set; }
        public int GiftOpenFirstLoginVerify { get; set; }
        public bool IsGiftGuide { get; set; }
        public int RecentEnterGameId { get; set; }
        public bool IsRejectStrangersMessage { get; set; }
        public bool IsRejectFriendApply { get; set; }
        public int PlayerType { get; set; }
        public string YouTubeUrl { get { return youTubeUrl_; } set { youTubeUrl_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        public bool IsHavePassword { get; set; }
        public bool IsAccountVerifyInfoSet { get; set; }
        public bool IsSignIn { get; set; }
        public int SignInDays { get; set; }
        public long LimitTimeGiftBagTimestamp { get; set; }
        public bool IsNewPlayer { get; set; }
        public bool IsCanGetMinimumFund { get; set; }
        public int IsCanGetMonthlyCardDaily { get; set; }
        public long TimeStamp1 { get; set; }
        public long TimeStamp2 { get; set; }
        public long TimeStamp3 { get; set; }
        public int PlayerState { get; set; }
        public int CanSwitchPlayerStateNum { get; set; }
        public int VipGiftBag { get; set; }

        /// <summary>
        /// Writes fields in ascending field-number order. The order of fields and their default
        /// tests must match CalculateSize, or a caller that sizes a buffer with CalculateSize will
        /// get a count that differs from the bytes written.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // A zero value is skipped, following the proto3 rule that defaults are omitted from
            // the wire.
            if (NPlayerId != 0L)
            {
                // Tag 8 is (field 1 << 3) | wire type 0 (varint). The same formula gives each tag
                // below, e.g. 16 is field 2 and 26 is field 3 with wire type 2.
                output.WriteRawTag(8);
                output.WriteInt64(NPlayerId);
            }
            if (NGold != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(NGold);
            }
            // Strings are tested by length because the setter guarantees they are never null; an
            // empty string produces no bytes at all.
            if (SName.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(SName);
            }
            if (SPic.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(SPic);
            }
            if (TotalHeadFrame != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(TotalHeadFrame);
            }
            if (HeadFrame != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(HeadFrame);
            }
            if (VipExp != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(VipExp);
            }
            // The test uses != 0D, and -0.0 compares equal to 0, so a negative zero is not written
            // and reads back as +0.
            if (Exp != 0D)
            {
                // Tag 65 is (8 << 3) | 1: field 8 with wire type 1, a fixed 64-bit value.
                output.WriteRawTag(65);
                output.WriteDouble(Exp);
            }
            if (Phone.Length != 0)
            {
                output.WriteRawTag(74);
                output.WriteString(Phone);
            }
            if (Signature.Length != 0)
            {
                output.WriteRawTag(82);
                output.WriteString(Signature);
            }
            if (ModifyNameRemainedNum != 0)
            {
                output.WriteRawTag(88);
                output.WriteInt32(ModifyNameRemainedNum);
            }
            if (RoleType != 0)
            {
                output.WriteRawTag(96);
                output.WriteInt32(RoleType);
            }
            if (WhatsAppNum.Length != 0)
            {
                // Tag 114 is (14 << 3) | 2, so field 13 is not used by this message.
                output.WriteRawTag(114);
                output.WriteString(WhatsAppNum);
            }
            // A true bool is written as a single varint byte 1; false is omitted like any default.
            if (IsBindingFacebook != false)
            {
                output.WriteRawTag(120);
                output.WriteBool(IsBindingFacebook);
            }
            if (JjjRemainedNum != 0)
            {
                // The bytes (128, 2) are the varint encoding of 256: 128 & 0x7F = 0, plus 2 × 128
                // = 256, which is (32 << 3) | 0, field 32 as a varint.
                output.WriteRawTag(128, 2);
                output.WriteInt32(JjjRemainedNum);
            }
            if (GiftBag != 0)
            {
                output.WriteRawTag(136, 2);
                output.WriteInt32(GiftBag);
            }
            if (GiftPasswordState != 0)
            {
                output.WriteRawTag(144, 2);
                output.WriteInt32(GiftPasswordState);
            }
            if (GiftOpenFirstLoginVerify != 0)
            {
                output.WriteRawTag(152, 2);
                output.WriteInt32(GiftOpenFirstLoginVerify);
            }
            if (IsGiftGuide != false)
            {
                output.WriteRawTag(160, 2);
                output.WriteBool(IsGiftGuide);
            }
            if (RecentEnterGameId != 0)
            {
                output.WriteRawTag(168, 2);
                output.WriteInt32(RecentEnterGameId);
            }
            if (IsRejectStrangersMessage != false)
            {
                output.WriteRawTag(176, 2);
                output.WriteBool(IsRejectStrangersMessage);
            }
            if (IsRejectFriendApply != false)
            {
                output.WriteRawTag(184, 2);
                output.WriteBool(IsRejectFriendApply);
            }
            if (PlayerType != 0)
            {
                output.WriteRawTag(192, 2);
                output.WriteInt32(PlayerType);
            }
            if (YouTubeUrl.Length != 0)
            {
                // (202, 2) decodes to 74 + 256 = 330 = (41 << 3) | 2, a length-delimited string in
                // field 41.
                output.WriteRawTag(202, 2);
                output.WriteString(YouTubeUrl);
            }
            if (IsHavePassword != false)
            {
                output.WriteRawTag(208, 2);
                output.WriteBool(IsHavePassword);
            }
            if (IsAccountVerifyInfoSet != false)
            {
                output.WriteRawTag(216, 2);
                output.WriteBool(IsAccountVerifyInfoSet);
            }
            if (IsSignIn != false)
            {
                output.WriteRawTag(224, 2);
                output.WriteBool(IsSignIn);
            }
            if (SignInDays != 0)
            {
                output.WriteRawTag(232, 2);
                output.WriteInt32(SignInDays);
            }
            if (LimitTimeGiftBagTimestamp != 0L)
            {
                // (240, 2) is 368 = (46 << 3) | 0. The next tag, (128, 3) = 384, is field 48, so
                // field 47 is skipped.
                output.WriteRawTag(240, 2);
                output.WriteInt64(LimitTimeGiftBagTimestamp);
            }
            if (IsNewPlayer != false)
            {
                output.WriteRawTag(128, 3);
                output.WriteBool(IsNewPlayer);
            }
            if (IsCanGetMinimumFund != false)
            {
                output.WriteRawTag(136, 3);
                output.WriteBool(IsCanGetMinimumFund);
            }
            if (IsCanGetMonthlyCardDaily != 0)
            {
                output.WriteRawTag(144, 3);
                output.WriteInt32(IsCanGetMonthlyCardDaily);
            }
            if (TimeStamp1 != 0L)
            {
                output.WriteRawTag(152, 3);
                output.WriteInt64(TimeStamp1);
            }
            if (TimeStamp2 != 0L)
            {
                output.WriteRawTag(160, 3);
                output.WriteInt64(TimeStamp2);
            }
            if (TimeStamp3 != 0L)
            {
                output.WriteRawTag(168, 3);
                output.WriteInt64(TimeStamp3);
            }
            if (PlayerState != 0)
            {
                output.WriteRawTag(176, 3);
                output.WriteInt32(PlayerState);
            }
            if (CanSwitchPlayerStateNum != 0)
            {
                output.WriteRawTag(184, 3);
                output.WriteInt32(CanSwitchPlayerStateNum);
            }
            if (VipGiftBag != 0)
            {
                // (192, 3) is 64 + 384 = 448 = (56 << 3) | 0, field 56, the highest field in this
                // record.
                output.WriteRawTag(192, 3);
                output.WriteInt32(VipGiftBag);
            }
        }

        /// <summary>
        /// Sums, for each non-default field, the tag length plus the value length. The tag is 1
        /// byte for fields 1–15 and 2 bytes for fields 32–56. The result must equal the bytes
        /// WriteTo produces for the same state.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (NPlayerId != 0L)
            {
                // Varint size grows with magnitude, e.g. 1 byte for 1–127 and 2 bytes for
                // 128–16383. A negative int64 always takes 10 bytes.
                size += 1 + CodedOutputStream.ComputeInt64Size(NPlayerId);
            }
            if (NGold != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(NGold);
            }
            if (SName.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(SName);
            }
            if (SPic.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(SPic);
            }
            // ComputeInt32Size sign-extends negatives, so a negative int32 such as -1 also costs
            // 10 bytes, not 5.
            if (TotalHeadFrame != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(TotalHeadFrame);
            }
            if (HeadFrame != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(HeadFrame);
            }
            if (VipExp != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(VipExp);
            }
            if (Exp != 0D)
            {
                // A double is always 8 bytes on the wire, so no compute call is needed: 1 tag byte
                // + 8.
                size += 1 + 8;
            }
            if (Phone.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Phone);
            }
            if (Signature.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Signature);
            }
            if (ModifyNameRemainedNum != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ModifyNameRemainedNum);
            }
            if (RoleType != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RoleType);
            }
            if (WhatsAppNum.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(WhatsAppNum);
            }
            if (IsBindingFacebook != false)
            {
                // One tag byte plus one value byte for a true bool.
                size += 1 + 1;
            }
            if (JjjRemainedNum != 0)
            {
                // From field 32 on the tag prefix is 2 bytes, matching the two-byte WriteRawTag
                // calls in WriteTo.
                size += 2 + CodedOutputStream.ComputeInt32Size(JjjRemainedNum);
            }
            if (GiftBag != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(GiftBag);
            }
            if (GiftPasswordState != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(GiftPasswordState);
            }
            if (GiftOpenFirstLoginVerify != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(GiftOpenFirstLoginVerify);
            }
            if (IsGiftGuide != false)
            {
                size += 2 + 1;
            }
            if (RecentEnterGameId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RecentEnterGameId);
            }
            if (IsRejectStrangersMessage != false)
            {
                size += 2 + 1;
            }
            if (IsRejectFriendApply != false)
            {
                size += 2 + 1;
            }
            if (PlayerType != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(PlayerType);
            }
            if (YouTubeUrl.Length != 0)
            {
                // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix, so
                // a 200-byte URL costs 2 + 2 + 200 = 204.
                size += 2 + CodedOutputStream.ComputeStringSize(YouTubeUrl);
            }
            if (IsHavePassword != false)
            {
                size += 2 + 1;
            }
            if (IsAccountVerifyInfoSet != false)
            {
                size += 2 + 1;
            }
            if (IsSignIn != false)
            {
                size += 2 + 1;
            }
            if (SignInDays != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(SignInDays);
            }
            if (LimitTimeGiftBagTimestamp != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(LimitTimeGiftBagTimestamp);
            }
            if (IsNewPlayer != false)
            {
                size += 2 + 1;
            }
            if (IsCanGetMinimumFund != false)
            {
                size += 2 + 1;
            }
            if (IsCanGetMonthlyCardDaily != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(IsCanGetMonthlyCardDaily);
            }
            if (TimeStamp1 != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(TimeStamp1);
            }
            if (TimeStamp2 != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(TimeStamp2);
            }
            if (TimeStamp3 != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(TimeStamp3);
            }
            if (PlayerState != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(PlayerState);
            }
            if (CanSwitchPlayerStateNum != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(CanSwitchPlayerStateNum);
            }
            if (VipGiftBag != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(VipGiftBag);
            }
            // The total is 0 when every field is at its default, and WriteTo then writes nothing.
            return size;
        }

        /// <summary>
        /// Despite its name this replaces rather than merges: every field is reset to its default
        /// before any tag is read. A field absent from the input therefore ends up at its default,
        /// never at a value left over from earlier use.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            // These resets go through the property setters, so the string fields receive "" and
            // never null.
            NPlayerId = 0L;
            NGold = 0L;
            SName = "";
            SPic = "";
            TotalHeadFrame = 0;
            HeadFrame = 0;
            VipExp = 0L;
            Exp = 0D;
            Phone = "";
            Signature = "";
            ModifyNameRemainedNum = 0;
            RoleType = 0;
            WhatsAppNum = "";
            IsBindingFacebook = false;
            JjjRemainedNum = 0;
            GiftBag = 0;
            GiftPasswordState = 0;
            GiftOpenFirstLoginVerify = 0;
            IsGiftGuide = false;
            RecentEnterGameId = 0;
            IsRejectStrangersMessage = false;
            IsRejectFriendApply = false;
            PlayerType = 0;
            YouTubeUrl = "";
            IsHavePassword = false;
            IsAccountVerifyInfoSet = false;
            IsSignIn = false;
            SignInDays = 0;
            LimitTimeGiftBagTimestamp = 0L;
            IsNewPlayer = false;
            IsCanGetMinimumFund = false;
            IsCanGetMonthlyCardDaily = 0;
            TimeStamp1 = 0L;
            TimeStamp2 = 0L;
            TimeStamp3 = 0L;
            PlayerState = 0;
            CanSwitchPlayerStateNum = 0;
            VipGiftBag = 0;
            uint tag;
            // ReadTag returns 0 at the end of the input, or at the end of the length limit when
            // this record is read nested through ReadMessage, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped and not kept, so re-encoding this object drops
                    // them. A known field number sent with a different wire type yields a
                    // different tag and also lands here.
                    default:
                        input.SkipLastField();
                        break;
                    // Each case value is the full tag (field and wire type), matching the bytes
                    // WriteTo emits. If a field repeats, the last value read wins.
                    case 8:
                        {
                            NPlayerId = input.ReadInt64();
                            break;
                        }
                    case 16:
                        {
                            NGold = input.ReadInt64();
                            break;
                        }
                    case 26:
                        {
                            SName = input.ReadString();
                            break;
                        }
                    case 34:
                        {
                            SPic = input.ReadString();
                            break;
                        }
                    case 40:
                        {
                            TotalHeadFrame = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            HeadFrame = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            VipExp = input.ReadInt64();
                            break;
                        }
                    // 65 selects the fixed 64-bit reader; a varint-encoded field 8 would arrive as
                    // tag 64 and be skipped.
                    case 65:
                        {
                            Exp = input.ReadDouble();
                            break;
                        }
                    case 74:
                        {
                            Phone = input.ReadString();
                            break;
                        }
                    case 82:
                        {
                            Signature = input.ReadString();
                            break;
                        }
                    case 88:
                        {
                            ModifyNameRemainedNum = input.ReadInt32();
                            break;
                        }
                    case 96:
                        {
                            RoleType = input.ReadInt32();
                            break;
                        }
                    case 114:
                        {
                            WhatsAppNum = input.ReadString();
                            break;
                        }
                    case 120:
                        {
                            IsBindingFacebook = input.ReadBool();
                            break;
                        }
                    // 256 is the integer form of the two tag bytes (128, 2) written in WriteTo for
                    // field 32.
                    case 256:
                        {
                            JjjRemainedNum = input.ReadInt32();
                            break;
                        }
                    case 264:
                        {
                            GiftBag = input.ReadInt32();
                            break;
                        }
                    case 272:
                        {
                            GiftPasswordState = input.ReadInt32();
                            break;
                        }
                    case 280:
                        {
                            GiftOpenFirstLoginVerify = input.ReadInt32();
                            break;
                        }
                    case 288:
                        {
                            IsGiftGuide = input.ReadBool();
                            break;
                        }
                    case 296:
                        {
                            RecentEnterGameId = input.ReadInt32();
                            break;
                        }
                    case 304:
                        {
                            IsRejectStrangersMessage = input.ReadBool();
                            break;
                        }
                    case 312:
                        {
                            IsRejectFriendApply = input.ReadBool();
                            break;
                        }
                    case 320:
                        {
                            PlayerType = input.ReadInt32();
                            break;
                        }
                    // 330 is field 41 with wire type 2, the one length-delimited field above 15.
                    case 330:
                        {
                            YouTubeUrl = input.ReadString();
                            break;
                        }
                    case 336:
                        {
                            IsHavePassword = input.ReadBool();
                            break;
                        }
                    case 344:
                        {
                            IsAccountVerifyInfoSet = input.ReadBool();
                            break;
                        }
                    case 352:
                        {
                            IsSignIn = input.ReadBool();
                            break;
                        }
                    case 360:
                        {
                            SignInDays = input.ReadInt32();
                            break;
                        }
                    case 368:
                        {
                            LimitTimeGiftBagTimestamp = input.ReadInt64();
                            break;
                        }
                    // 384 is field 48; no case exists for 376 (field 47), so that tag would be
                    // skipped.
                    case 384:
                        {
                            IsNewPlayer = input.ReadBool();
                            break;
                        }
                    case 392:
                        {
                            IsCanGetMinimumFund = input.ReadBool();
                            break;
                        }
                    case 400:
                        {
                            IsCanGetMonthlyCardDaily = input.ReadInt32();
                            break;
                        }
                    case 408:
                        {
                            TimeStamp1 = input.ReadInt64();
                            break;
                        }
                    case 416:
                        {
                            TimeStamp2 = input.ReadInt64();
                            break;
                        }
                    case 424:
                        {
                            TimeStamp3 = input.ReadInt64();
                            break;
                        }
                    case 432:
                        {
                            PlayerState = input.ReadInt32();
                            break;
                        }
                    case 440:
                        {
                            CanSwitchPlayerStateNum = input.ReadInt32();
                            break;
                        }
                    case 448:
                        {
                            // 448 (field 56) is the last known tag; anything beyond it goes to the
                            // default branch.
                            VipGiftBag = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Reply message wrapping one UserInfo in field 1, with the call id, error code and message
    /// text in fields 90, 91 and 92. Info being null means no record was sent.
    /// </summary>
    [ETModel.Message(10017)]
    public class G2C_UserInfo : Google.Protobuf.IMessage, IActorResponse
    {
        public static Google.Protobuf.MessageParser<G2C_UserInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Like UserInfo, instances come from MessagePool, and MergeFrom resets all state before
        /// reading.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<G2C_UserInfo> _parser = new Google.Protobuf.MessageParser<G2C_UserInfo>(() => (G2C_UserInfo)MessagePool.Instance.Fetch(typeof(G2C_UserInfo)));

        private string message_ = "";

        /// <summary>
        /// Call id, encoded as field 90 with a two-byte tag.
        /// </summary>
        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
        /// <summary>
        /// Plain auto-property with no null check; null is a valid "absent" state and is skipped by
        /// WriteTo and CalculateSize.
        /// </summary>
        public UserInfo Info { get; set; }

        /// <summary>
        /// Writes the nested record first, then the high-numbered fields. CalculateSize adds the
        /// same parts in a different order, which does not change the total.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Info != null)
            {
                // Tag 10 is (1 << 3) | 2. WriteMessage writes the record's length as a varint and
                // then its bytes, relying on Info.CalculateSize matching Info.WriteTo.
                output.WriteRawTag(10);
                output.WriteMessage(Info);
            }
            if (RpcId != 0)
            {
                // (208, 5) is 80 + 5 × 128 = 720 = (90 << 3) | 0, field 90 as a varint.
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
                // (226, 5) is 98 + 640 = 738 = (92 << 3) | 2, the length-delimited string in field
                // 92.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }

        /// <summary>
        /// Fields 90–92 each cost a 2-byte tag. The nested record costs a 1-byte tag plus its
        /// length prefix and body.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (Info != null)
            {
                // ComputeMessageSize calls Info.CalculateSize and adds the varint size of that
                // length. A 150-byte record gives 1 + 2 + 150 = 153.
                size += 1 + CodedOutputStream.ComputeMessageSize(Info);
            }
            return size;
        }

        /// <summary>
        /// Returns the old nested record to the pool and clears all fields, then reads. After this
        /// call Info is null unless the input contained tag 10.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            // The old record goes back to the pool before the reference is dropped. Any outside
            // code still holding that record therefore holds an object the pool may hand out
            // again.
            if (Info != null)
            {
                MessagePool.Instance.Recycle(Info);
            }
            Info = null;
            RpcId = 0;
            Error = 0;
            Message = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 10 is the length-delimited nested record. ReadMessage limits reading to
                    // its length and calls UserInfo.MergeFrom. Because that method resets first, a
                    // second tag 10 in the same input replaces the first record instead of merging
                    // into it.
                    case 10:
                        {
                            if (Info == null)
                            {
                                // Created with new here, not fetched from MessagePool, when no
                                // record has been read yet in this pass.
                                Info = new UserInfo();
                            }
                            input.ReadMessage(Info);
                            break;
                        }
                    // 720, 728 and 738 are the integer forms of the two-byte tags written in
                    // WriteTo for fields 90, 91 and 92.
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
}
