/*
 * Defines two request and response pairs encoded by hand in protobuf wire format. Both requests
 * carry only RpcId in field 90 and ActorId in field 94. Both responses carry RpcId, Error and
 * Message in fields 90 to 92, plus an M_Rewardss sub-message in field 1 and integers in some of
 * fields 2, 3 and 5. Each type pairs WriteTo, which skips default values, with CalculateSize,
 * which must count the same bytes, and with MergeFrom, which clears every field first because
 * Parser fetches instances from MessagePool.
 */
using System;
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    /// <summary>
    /// This request has no payload of its own, so a default instance with RpcId and ActorId both 0
    /// encodes to zero bytes.
    /// </summary>
    [ETModel.Message(10085)]
    public class C2G_JJJ : Google.Protobuf.IMessage, IActorRequest
    {		
        /// <summary>
        /// The factory takes instances from MessagePool, so a parsed C2G_JJJ may be a reused object
        /// whose old values MergeFrom has to clear.
        /// </summary>
        private static readonly MessageParser<C2G_JJJ> _parser = new MessageParser<C2G_JJJ>(() => (C2G_JJJ)MessagePool.Instance.Fetch(typeof(C2G_JJJ)));

        public static MessageParser<C2G_JJJ> Parser { get { return _parser; } }

        public int RpcId { get; set; }

        public long ActorId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                // The bytes 240, 5 are the varint 112 + 5 × 128 = 752, which is field 94 (94 × 8 =
                // 752) with wire type 0.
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
                // Both fields use two-byte tags. ActorId = 1 gives 2 + 1 = 3 bytes, while a
                // negative ActorId takes a ten-byte varint, giving 12.
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            // The loop stops when ReadTag returns 0, and SkipLastField skips any tag not listed
            // here.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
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
	
	
	/// <summary>
	/// This response carries an optional M_Rewardss sub-message in field 1 and counters in fields 3
	/// and 5, leaving fields 2 and 4 unused. G2C_JJJ_INFO uses the same numbers 3 and 5 for its
	/// RemainedNum and TotalNum.
	/// </summary>
	[ETModel.Message(10086)]
    public class G2C_JJJ : Google.Protobuf.IMessage, IActorResponse
    {
        private static readonly MessageParser<G2C_JJJ> _parser = new MessageParser<G2C_JJJ>(() => (G2C_JJJ)MessagePool.Instance.Fetch(typeof(G2C_JJJ)));

        public static MessageParser<G2C_JJJ> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            // CheckNotNull throws on null, which keeps Message non-null for the Length tests in
            // WriteTo and CalculateSize.
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public M_Rewardss Rewards { get; set; }

        public int RemainedNum { get; set; }

        public int TotalNum { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (Rewards != null)
            {
                // Tag 10 is field 1 with wire type 2. WriteMessage prefixes the body with its
                // length, and ComputeMessageSize in CalculateSize also counts that prefix.
                output.WriteRawTag(10);
                output.WriteMessage(Rewards);
            }
            if (RemainedNum != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(RemainedNum);
            }
            if (TotalNum != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(TotalNum);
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
            // An empty Message is treated as absent and costs no bytes.
            if (Message.Length != 0)
            {
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }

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
            if (Rewards != null)
            {
                // The 1 is the single-byte tag, so a 20-byte M_Rewardss adds 1 + 1 + 20 = 22.
                size += 1 + CodedOutputStream.ComputeMessageSize(Rewards);
            }
            if (RemainedNum != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RemainedNum);
            }
            if (TotalNum != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(TotalNum);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            if (Rewards != null)
            {
                // Any previous Rewards goes back to the pool before it is dropped, so references
                // taken from an earlier parse must not be used afterwards.
                MessagePool.Instance.Recycle(Rewards);
            }
            // Rewards stays null if tag 10 never appears, so readers must check it before use.
            Rewards = null;
            RemainedNum = 0;
            TotalNum = 0;
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        if (Rewards == null)
                        {
                            // The new M_Rewardss is made with new, not fetched from the pool. A
                            // repeated tag 10 merges into this same object.
                            Rewards = new M_Rewardss();
                        }
                        input.ReadMessage(Rewards);
                        break;
                    case 24:
                        RemainedNum = input.ReadInt32();
                        break;
                    case 40:
                        TotalNum = input.ReadInt32();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    // 738 is field 92 with wire type 2: the length-prefixed string that WriteTo
                    // writes after the bytes 226, 5.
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

    /// <summary>
    /// This request is identical on the wire to C2G_JJJ, with the same two header fields and the
    /// same tags, so the bytes alone cannot tell the two apart.
    /// </summary>
    [ETModel.Message(10087)]
    public class C2G_ZhuanPan : Google.Protobuf.IMessage, IActorRequest
    {
        private static readonly MessageParser<C2G_ZhuanPan> _parser = new MessageParser<C2G_ZhuanPan>(() => (C2G_ZhuanPan)MessagePool.Instance.Fetch(typeof(C2G_ZhuanPan)));

        public static MessageParser<C2G_ZhuanPan> Parser { get { return _parser; } }

        public int RpcId { get; set; }

        public long ActorId { get; set; }

        public void WriteTo(CodedOutputStream output)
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
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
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

    /// <summary>
    /// This response is like G2C_JJJ but has an integer in field 2 (tag 16) and no field 5. Its
    /// Rewards is handled the same way: recycled in MergeFrom and created with new when tag 10
    /// arrives.
    /// </summary>
    [ETModel.Message(10088)]
    public class G2C_ZhuanPan : Google.Protobuf.IMessage, IActorResponse
    {
        private static readonly MessageParser<G2C_ZhuanPan> _parser = new MessageParser<G2C_ZhuanPan>(() => (G2C_ZhuanPan)MessagePool.Instance.Fetch(typeof(G2C_ZhuanPan)));

        public static MessageParser<G2C_ZhuanPan> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public M_Rewardss Rewards { get; set; }

        /// <summary>
        /// Like every int32 here, Index is encoded as a plain varint, so a negative value takes ten
        /// bytes.
        /// </summary>
        public int Index { get; set; }

        public int RemainedNum { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (Rewards != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Rewards);
            }
            if (Index != 0)
            {
                // Tag 16 is field 2 with wire type 0. An Index of 0 is not written, so a reader
                // cannot tell 0 from absent.
                output.WriteRawTag(16);
                output.WriteInt32(Index);
            }
            if (RemainedNum != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(RemainedNum);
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
            if (Rewards != null)
            {
                // The sums here come in a different order from WriteTo, but every field written
                // there is counted here exactly once.
                size += 1 + CodedOutputStream.ComputeMessageSize(Rewards);
            }
            if (Index != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (RemainedNum != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RemainedNum);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            if (Rewards != null)
            {
                MessagePool.Instance.Recycle(Rewards);
            }
            Rewards = null;
            Index = 0;
            RemainedNum = 0;
            RpcId = 0;
            Error = 0;
            // message_ is reset directly, bypassing the null check that the setter does.
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        if (Rewards == null)
                        {
                            Rewards = new M_Rewardss();
                        }
                        input.ReadMessage(Rewards);
                        break;
                    case 16:
                        Index = input.ReadInt32();
                        break;
                    case 24:
                        RemainedNum = input.ReadInt32();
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
                        // Unknown tags, such as field 5 that G2C_JJJ writes for TotalNum, are
                        // skipped instead of raising an error.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
