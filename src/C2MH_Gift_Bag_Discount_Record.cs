/*
 * Defines a request and response pair of protobuf wire messages. The request carries only RpcId
 * and ActorId. The response returns RpcId, Error and Message together with five game values:
 * State, MapType, TableId, Pos and GameId. In each class, WriteTo emits the non-zero fields,
 * CalculateSize predicts the byte count WriteTo will produce, and MergeFrom rebuilds the object
 * from bytes, so all three must use the same tag numbers. Instances come from MessagePool through
 * the static Parser, and MergeFrom resets every field first, so a reused object never keeps values
 * from an earlier message.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Request message: RpcId is protobuf field 90 and ActorId is field 91, both varints, so each
    /// tag takes two bytes on the wire.
    /// </summary>
    [MessageAttribute(10462)]
    public class C2MH_Enter_GoldenWealth_Game : Google.Protobuf.IMessage, IActorRequest, IRequest, IMessage
    {
        /// <summary>
        /// The parser's factory asks MessagePool for an instance of this type instead of
        /// constructing one, then fills it through MergeFrom.
        /// </summary>
        private static readonly MessageParser<C2MH_Enter_GoldenWealth_Game> _parser =
            new MessageParser<C2MH_Enter_GoldenWealth_Game>(() => (C2MH_Enter_GoldenWealth_Game)MessagePool.Instance.Fetch(typeof(C2MH_Enter_GoldenWealth_Game)));

        private int rpcId_;
        private long actorId_;

        public static MessageParser<C2MH_Enter_GoldenWealth_Game> Parser { get { return _parser; } }

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        public long ActorId
        {
            get { return actorId_; }
            set { actorId_ = value; }
        }

        /// <summary>
        /// Fields equal to zero are left out, as proto3 does for defaults. A request with RpcId 0
        /// and ActorId 0 writes no bytes at all, and MergeFrom turns that back into zeros.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                // The bytes 208, 5 are the varint form of tag 720, which is field 90 with wire
                // type 0: 720 & 127 = 80, adding the continuation bit 128 gives 208, and 720 >> 7
                // = 5.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt64(ActorId);
            }
        }

        /// <summary>
        /// Must match exactly what WriteTo emits. Example: RpcId 300 costs 2 tag bytes plus 2
        /// varint bytes (300 is at least 128), which is 4; ActorId 1 costs 2 + 1 = 3, for a total
        /// of 7. A negative int32 is sign-extended and costs 10 value bytes.
        /// </summary>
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
            return size;
        }

        /// <summary>
        /// Both fields are reset before reading, so this replaces the contents rather than merging
        /// into them. The loop ends when ReadTag returns 0 at the end of the input.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            rpcId_ = 0;
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        ActorId = input.ReadInt64();
                        break;
                    // Tags this class does not know are skipped rather than rejected, so a message
                    // carrying extra fields can still be read.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Response message: the game values use fields 1 to 5 with one-byte tags 8, 16, 24, 32 and 40.
    /// RpcId, Error and Message use fields 90, 91 and 92 with two-byte tags.
    /// </summary>
    [MessageAttribute(10463)]
    public class MH2C_Enter_GoldenWealth_Game : Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
    {
        private static readonly MessageParser<MH2C_Enter_GoldenWealth_Game> _parser =
            new MessageParser<MH2C_Enter_GoldenWealth_Game>(() => (MH2C_Enter_GoldenWealth_Game)MessagePool.Instance.Fetch(typeof(MH2C_Enter_GoldenWealth_Game)));

        private int rpcId_;
        private int error_;
        private string message_ = "";
        private int state_;
        private int mapType_;
        private long tableId_;
        private int pos_;
        private int gameId_;

        public static MessageParser<MH2C_Enter_GoldenWealth_Game> Parser { get { return _parser; } }

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        public string Message
        {
            get { return message_; }
            // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null, so WriteTo and
            // CalculateSize can read Message.Length without their own null check.
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int State
        {
            get { return state_; }
            set { state_ = value; }
        }

        public int MapType
        {
            get { return mapType_; }
            set { mapType_ = value; }
        }

        public long TableId
        {
            get { return tableId_; }
            set { tableId_ = value; }
        }

        public int Pos
        {
            get { return pos_; }
            set { pos_ = value; }
        }

        public int GameId
        {
            get { return gameId_; }
            set { gameId_ = value; }
        }

        /// <summary>
        /// Fields are written in ascending field-number order, game values first and the RpcId,
        /// Error and Message fields last. An empty Message string is treated like zero and skipped.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (State != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }
            if (MapType != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(MapType);
            }
            if (TableId != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(TableId);
            }
            if (Pos != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Pos);
            }
            if (GameId != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(GameId);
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
                // The bytes 226, 5 encode tag 738, which is field 92 with wire type 2, so the
                // string is written as a length prefix followed by its UTF-8 bytes.
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }

        /// <summary>
        /// Adds the same terms as WriteTo in a different order, which gives the same sum. Tags 720
        /// to 738 cost 2 bytes and tags 8 to 40 cost 1. Example: State 1 and TableId 200 give (1 +
        /// 1) + (1 + 2) = 5 bytes.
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
            if (State != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(State);
            }
            if (MapType != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(MapType);
            }
            if (TableId != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
            }
            if (Pos != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
            }
            if (GameId != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(GameId);
            }
            return size;
        }

        /// <summary>
        /// Every field, including message_, is reset before reading, so a pooled instance starts
        /// from defaults. Values absent from the input stay at zero or empty.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            state_ = 0;
            mapType_ = 0;
            tableId_ = 0L;
            pos_ = 0;
            gameId_ = 0;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        State = input.ReadInt32();
                        break;
                    case 16:
                        MapType = input.ReadInt32();
                        break;
                    case 24:
                        TableId = input.ReadInt64();
                        break;
                    case 32:
                        Pos = input.ReadInt32();
                        break;
                    case 40:
                        GameId = input.ReadInt32();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        Message = input.ReadString();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
