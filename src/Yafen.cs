/*
 * Defines five protobuf messages for the actor framework. M2C_Yafen carries a position, role id,
 * gold, three lists of longs, params, an id and a string. C2M_Actor_Yafen carries one such list
 * with params, id and string. C2M_JLInfo and C2M_TableJLObjects carry only RpcId and ActorId, and
 * M2C_JLInfo answers with an id, start and end times, a list, an index and an error code with
 * message. Each class pairs a MessagePool-backed Parser with a WriteTo that skips defaults, a
 * CalculateSize that must match WriteTo byte for byte, and a MergeFrom that resets every field
 * before reading. RpcId, ActorId, Error and Message sit at field numbers 90 to 94, whose tags take
 * two varint bytes.
 */
using Google.Protobuf;

using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Field numbers are Pos 1, RoleId 2, Gold 3, LightsNb1 4, AllLightNb1 6, Params 7, Id 8,
    /// AYafenNb1 9, StrParms 10, RpcId 90 and ActorId 94; the codecs at the end of the class fix
    /// the numbers of the three lists.
    /// </summary>
    [ETModel.Message(10018)]
    public class M2C_Yafen : Google.Protobuf.IMessage, IActorMessage
    {
        private int rpcId_;

        private long actorId_;

        private int pos_;

        private long roleId_;

        private long gold_;

        /// <summary>
        /// The lists are created once with the instance, and MergeFrom clears them rather than
        /// replacing them, so a list taken from the property before parsing is the same object that
        /// receives the parsed entries.
        /// </summary>
        private global::Google.Protobuf.Collections.RepeatedField<long> lightsNb1_ = new global::Google.Protobuf.Collections.RepeatedField<long>();

        private global::Google.Protobuf.Collections.RepeatedField<long> allLightNb1_ = new global::Google.Protobuf.Collections.RepeatedField<long>();

        private int params_;

        private long id_;

        private global::Google.Protobuf.Collections.RepeatedField<long> aYafenNb1_ = new global::Google.Protobuf.Collections.RepeatedField<long>();

        private string strParms_ = "";

        public static MessageParser<M2C_Yafen> Parser { get { return _parser; } }

        /// <summary>
        /// Like every Parser in this file, it builds instances through MessagePool.Instance.Fetch,
        /// which is why each MergeFrom clears all fields first.
        /// </summary>
        private static readonly MessageParser<M2C_Yafen> _parser = new MessageParser<M2C_Yafen>(() => (M2C_Yafen)MessagePool.Instance.Fetch(typeof(M2C_Yafen)));

        public int RpcId
        {
            get { return rpcId_; }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get { return actorId_; }
            set
            {
                actorId_ = value;
            }
        }


        public int Pos
        {
            get { return pos_; }
            set
            {
                pos_ = value;
            }
        }

        public long RoleId
        {
            get { return roleId_; }
            set
            {
                roleId_ = value;
            }
        }

        public long Gold
        {
            get { return gold_; }
            set
            {
                gold_ = value;
            }
        }

        /// <summary>
        /// Assigning replaces the list object with the caller's own, so afterwards the message and
        /// the caller share one list.
        /// </summary>
        public global::Google.Protobuf.Collections.RepeatedField<long> LightsNb1
        {
            get { return lightsNb1_; }
            set
            {
                lightsNb1_ = value;
            }
        }
        public global::Google.Protobuf.Collections.RepeatedField<long> AllLightNb1
        {
            get { return allLightNb1_; }
            set
            {
                allLightNb1_ = value;
            }
        }

        public int Params
        {
            get { return params_; }
            set
            {
                params_ = value;
            }
        }

        public long Id
        {
            get { return id_; }
            set
            {
                id_ = value;
            }
        }

        public global::Google.Protobuf.Collections.RepeatedField<long> AYafenNb1
        {
            get { return aYafenNb1_; }
            set
            {
                aYafenNb1_ = value;
            }
        }

        public string StrParms
        {
            get { return strParms_; }
            set
            {
                strParms_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }


        /// <summary>
        /// Writes in ascending field-number order, which puts RpcId and ActorId last even though
        /// CalculateSize counts them first; the order does not change the total.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (Pos != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Pos);
            }
            if (RoleId != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(RoleId);
            }
            if (Gold != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Gold);
            }

            // Each list is written through its codec, which carries the packed tag 34 or 50. The
            // entries go out as one length-delimited block, and an empty list writes nothing, so
            // no presence check is needed.
            lightsNb1_.WriteTo(output, _repeated_lightsNb1_codec);
            allLightNb1_.WriteTo(output, _repeated_allLightNb1_codec);

            if (Params != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(Params);
            }
            if (Id != 0L)
            {
                output.WriteRawTag(64);
                output.WriteInt64(Id);
            }

            aYafenNb1_.WriteTo(output, _repeated_aYafenNb1_codec);

            if (StrParms.Length != 0)
            {
                output.WriteRawTag(82);
                output.WriteString(StrParms);
            }
            if (RpcId != 0)
            {
                // RpcId is field 90, whose tag 720 does not fit one varint byte, so it is written
                // as the two bytes 208 and 5: 208 - 128 = 80, plus 5 × 128 = 640, gives 720.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                // The bytes 240 and 5 decode as 112 + 640 = 752, which is field 94 with wire type
                // 0 and matches case 752 in MergeFrom.
                output.WriteRawTag(240, 5);
                output.WriteInt64(ActorId);
            }

        }

        /// <summary>
        /// The two-byte tags of RpcId and ActorId count as 2 and the other scalar tags as 1. For a
        /// list, the codec adds the tag, the length prefix and the varints together: LightsNb1
        /// holding 1 and 300 gives 1 + 1 + (1 + 2) = 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Pos != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
            }
            if (RoleId != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleId);
            }
            if (Gold != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
            }

            // The list size already includes its own tag and length prefix, so no extra 1 is added
            // here.
            size += lightsNb1_.CalculateSize(_repeated_lightsNb1_codec);

            size += allLightNb1_.CalculateSize(_repeated_allLightNb1_codec);

            if (Params != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Params);
            }
            if (Id != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
            }

            size += aYafenNb1_.CalculateSize(_repeated_aYafenNb1_codec);

            if (StrParms.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(StrParms);
            }

            return size;
        }


        /// <summary>
        /// Resets all eleven fields and clears the lists first, so a pooled instance ends up
        /// holding only what this stream carries.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            pos_ = default;
            roleId_ = default;
            gold_ = default;
            lightsNb1_.Clear();
            allLightNb1_.Clear();
            params_ = default;
            id_ = default;
            aYafenNb1_.Clear();
            strParms_ = "";
            rpcId_ = default;
            actorId_ = default;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Pos = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            RoleId = input.ReadInt64();
                            break;
                        }
                    case 24:
                        {
                            Gold = input.ReadInt64();
                            break;
                        }
                    // Each list accepts both its packed tag (34: field 4, wire type 2) and the
                    // single-value tag (32: field 4, wire type 0). AddEntriesFrom reads either
                    // form and appends, so several occurrences build up one list.
                    case 34:
                    case 32:
                        {
                            lightsNb1_.AddEntriesFrom(input, _repeated_lightsNb1_codec);
                            break;
                        }
                    case 50:
                    case 48:
                        {
                            allLightNb1_.AddEntriesFrom(input, _repeated_allLightNb1_codec);
                            break;
                        }
                    case 56:
                        {
                            Params = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            Id = input.ReadInt64();
                            break;
                        }
                    case 74:
                    case 72:
                        {
                            aYafenNb1_.AddEntriesFrom(input, _repeated_aYafenNb1_codec);
                            break;
                        }
                    case 82:
                        {
                            StrParms = input.ReadString();
                            break;
                        }
                    // 720 and 752 are the decoded values of the two-byte tags that WriteTo writes
                    // as 208,5 and 240,5.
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

        /// <summary>
        /// The codec tag must be the packed tag of its field, because WriteTo, CalculateSize and
        /// the case labels in MergeFrom all depend on it; changing a list's field number means
        /// changing the codec and both of its case labels.
        /// </summary>
        private static readonly FieldCodec<long> _repeated_lightsNb1_codec
    = FieldCodec.ForInt64(34);

        private static readonly FieldCodec<long> _repeated_allLightNb1_codec
            = FieldCodec.ForInt64(50);

        private static readonly FieldCodec<long> _repeated_aYafenNb1_codec
            = FieldCodec.ForInt64(74);

    }
    /// <summary>
    /// Field numbers are LightsNb1 1, Params 2, Id 3, StrParms 4, RpcId 90 and ActorId 91. ActorId
    /// here uses field 91 (tag 728, written as the bytes 216 and 5), not the 94 that M2C_Yafen and
    /// both requests use.
    /// </summary>
    [ETModel.Message(10019)]
    public class C2M_Actor_Yafen : Google.Protobuf.IMessage, IActorMapMessage
    {
        private int rpcId_;

        private long actorId_;

        private global::Google.Protobuf.Collections.RepeatedField<long> lightsNb1_ = new global::Google.Protobuf.Collections.RepeatedField<long>();

        private int params_;

        private long id_;

        private string strParms_ = "";

        public static MessageParser<C2M_Actor_Yafen> Parser { get { return _parser; } }

        private static readonly MessageParser<C2M_Actor_Yafen> _parser = new MessageParser<C2M_Actor_Yafen>(() => (C2M_Actor_Yafen)MessagePool.Instance.Fetch(typeof(C2M_Actor_Yafen)));

        public int RpcId
        {
            get { return rpcId_; }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get { return actorId_; }
            set
            {
                actorId_ = value;
            }
        }

        public global::Google.Protobuf.Collections.RepeatedField<long> LightsNb1
        {
            get { return lightsNb1_; }
            set
            {
                lightsNb1_ = value;
            }
        }

        public int Params
        {
            get { return params_; }
            set
            {
                params_ = value;
            }
        }

        public long Id
        {
            get { return id_; }
            set
            {
                id_ = value;
            }
        }

        public string StrParms
        {
            get { return strParms_; }
            set
            {
                strParms_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }


        /// <summary>
        /// Writes LightsNb1 first as a packed block under tag 10, then the scalars, then the
        /// two-byte-tag fields; every non-list field is left out when it is at its default.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {

            lightsNb1_.WriteTo(output, _repeated_lightsNb1_codec);

            if (Params != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Params);
            }
            if (Id != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Id);
            }
            if (StrParms.Length != 0)
            {
                output.WriteRawTag(34);
                output.WriteString(StrParms);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                // The bytes 216 and 5 give 88 + 640 = 728, field 91 with wire type 0, which is the
                // value case 728 reads back.
                output.WriteRawTag(216, 5);
                output.WriteInt64(ActorId);
            }

        }

        /// <summary>
        /// Sums the same parts WriteTo writes: 2 per two-byte tag, 1 per one-byte tag, plus the
        /// value sizes. A string adds its length prefix and its UTF-8 byte count, so StrParms "ab"
        /// adds 1 + 1 + 2 = 4.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
            }

            size += lightsNb1_.CalculateSize(_repeated_lightsNb1_codec);

            if (Params != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Params);
            }
            if (Id != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
            }
            if (StrParms.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(StrParms);
            }

            return size;
        }

        /// <summary>
        /// Uses the same reset-then-read loop as above. Case 10 is the packed form of field 1, and
        /// case 8 is a single unpacked value of it.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            lightsNb1_.Clear();
            params_ = default;
            id_ = default;
            strParms_ = "";
            rpcId_ = default;
            actorId_ = default;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    case 8:
                        {
                            lightsNb1_.AddEntriesFrom(input, _repeated_lightsNb1_codec);
                            break;
                        }
                    case 16:
                        {
                            Params = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            Id = input.ReadInt64();
                            break;
                        }
                    case 34:
                        {
                            StrParms = input.ReadString();
                            break;
                        }
                    case 720:
                        {
                            RpcId = input.ReadInt32();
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

        /// <summary>
        /// Tag 10 is field 1 with wire type 2, the packed form used by both WriteTo and
        /// CalculateSize.
        /// </summary>
        private static readonly FieldCodec<long> _repeated_lightsNb1_codec
            = FieldCodec.ForInt64(10);

    }
    /// <summary>
    /// A request carrying only RpcId (field 90) and ActorId (field 94). With both at zero, WriteTo
    /// writes nothing and CalculateSize returns 0, which is still a valid empty message.
    /// </summary>
    [ETModel.Message(10020)]
    public class C2M_JLInfo : Google.Protobuf.IMessage, IActorMapRequest
    {
        private int rpcId_;

        private long actorId_;

        public static MessageParser<C2M_JLInfo> Parser { get { return _parser; } }

        private static readonly MessageParser<C2M_JLInfo> _parser = new MessageParser<C2M_JLInfo>(() => (C2M_JLInfo)MessagePool.Instance.Fetch(typeof(C2M_JLInfo)));

        public int RpcId
        {
            get { return rpcId_; }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get { return actorId_; }
            set
            {
                actorId_ = value;
            }
        }


        public void WriteTo(pb::CodedOutputStream output)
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
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
            }
            return size;
        }


        /// <summary>
        /// Both fields are reset before the loop, so an empty stream yields zeros.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            rpcId_ = default;
            actorId_ = default;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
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
    /// <summary>
    /// A response with NId as field 1, StartTime 3, EndTime 4, Yafen 5, NBeiLvIndex 6, then RpcId
    /// 90, Error 91 and Message 92.
    /// </summary>
    [ETModel.Message(10021)]
    public class M2C_JLInfo : Google.Protobuf.IMessage, IActorMapResponse
    {
        private int rpcId_;

        private int error_;

        private long nId_;

        private long startTime_;

        private long endTime_;

        private global::Google.Protobuf.Collections.RepeatedField<long> yafen_ = new global::Google.Protobuf.Collections.RepeatedField<long>();

        private int nBeiLvIndex_;

        /// <summary>
        /// Starts empty rather than null because WriteTo and CalculateSize read Message.Length
        /// directly.
        /// </summary>
        private string message_ = "";

        public static MessageParser<M2C_JLInfo> Parser { get { return _parser; } }

        private static readonly MessageParser<M2C_JLInfo> _parser = new MessageParser<M2C_JLInfo>(() => (M2C_JLInfo)MessagePool.Instance.Fetch(typeof(M2C_JLInfo)));

        public int RpcId
        {
            get { return rpcId_; }
            set
            {
                rpcId_ = value;
            }
        }

        public int Error
        {
            get { return error_; }
            set
            {
                error_ = value;
            }
        }

        public string Message
        {
            get { return message_; }
            set
            {
                message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public long NId
        {
            get { return nId_; }
            set
            {
                nId_ = value;
            }
        }

        public long StartTime
        {
            get { return startTime_; }
            set
            {
                startTime_ = value;
            }
        }

        public long EndTime
        {
            get { return endTime_; }
            set
            {
                endTime_ = value;
            }
        }

        public global::Google.Protobuf.Collections.RepeatedField<long> Yafen
        {
            get { return yafen_; }
            set
            {
                yafen_ = value;
            }
        }

        public int NBeiLvIndex
        {
            get { return nBeiLvIndex_; }
            set
            {
                nBeiLvIndex_ = value;
            }
        }

        /// <summary>
        /// Writes the payload fields first, then RpcId, Error and Message. An Error of 0 and an
        /// empty Message are left out, and MergeFrom restores them to 0 and empty.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (NId != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(NId);
            }
            if (StartTime != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(StartTime);
            }
            if (EndTime != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(EndTime);
            }

            yafen_.WriteTo(output, _repeated_yafen_codec);

            if (NBeiLvIndex != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(NBeiLvIndex);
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
                // The bytes 226 and 5 give 98 + 640 = 738, field 92 with wire type 2, so the
                // string goes out length-prefixed.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
            }
            if (NId != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(NId);
            }
            if (StartTime != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
            }
            if (EndTime != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
            }

            size += yafen_.CalculateSize(_repeated_yafen_codec);

            if (NBeiLvIndex != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(NBeiLvIndex);
            }

            return size;
        }


        /// <summary>
        /// Case 42 takes a packed Yafen block and case 40 a single value; 728 and 738 read Error
        /// and Message back in.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            nId_ = default;
            startTime_ = default;
            endTime_ = default;
            yafen_.Clear();
            nBeiLvIndex_ = default;
            rpcId_ = default;
            error_ = default;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            NId = input.ReadInt64();
                            break;
                        }
                    case 24:
                        {
                            StartTime = input.ReadInt64();
                            break;
                        }
                    case 32:
                        {
                            EndTime = input.ReadInt64();
                            break;
                        }
                    case 42:
                    case 40:
                        {
                            yafen_.AddEntriesFrom(input, _repeated_yafen_codec);
                            break;
                        }
                    case 48:
                        {
                            NBeiLvIndex = input.ReadInt32();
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

        /// <summary>
        /// Tag 42 is field 5 in packed form, and WriteTo and CalculateSize both use it.
        /// </summary>
        private static readonly FieldCodec<long> _repeated_yafen_codec
            = FieldCodec.ForInt64(42);

    }

    /// <summary>
    /// Has the same wire layout as C2M_JLInfo, with RpcId under tag 720 and ActorId under tag 752.
    /// Identical values therefore give identical bytes, and the two classes differ only in their
    /// attribute number and the type they parse into.
    /// </summary>
    [ETModel.Message(10022)]
    public class C2M_TableJLObjects : Google.Protobuf.IMessage, IActorMapRequest
    {
        private int rpcId_;

        private long actorId_;

        public static MessageParser<C2M_TableJLObjects> Parser { get { return _parser; } }

        private static readonly MessageParser<C2M_TableJLObjects> _parser = new MessageParser<C2M_TableJLObjects>(() => (C2M_TableJLObjects)MessagePool.Instance.Fetch(typeof(C2M_TableJLObjects)));

        public int RpcId
        {
            get { return rpcId_; }
            set
            {
                rpcId_ = value;
            }
        }
        public long ActorId
        {
            get { return actorId_; }
            set
            {
                actorId_ = value;
            }
        }


        public void WriteTo(pb::CodedOutputStream output)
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
                size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
            }
            return size;
        }


        /// <summary>
        /// Skips every other tag, so a payload with extra fields still parses and keeps just these
        /// two.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            rpcId_ = default;
            actorId_ = default;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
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
