/*
 * Defines eight protobuf messages that are hand-coded against Google.Protobuf's CodedOutputStream
 * and CodedInputStream. Every type follows one pattern: CalculateSize sums the tag and value bytes
 * of each non-default field, WriteTo emits those same fields, and MergeFrom resets every field to
 * its default and then reads tags until the input ends. Each Parser builds its instances through
 * MessagePool.Instance.Fetch, so objects are reused. That reuse is why MergeFrom clears old state
 * and returns nested messages to the pool before it reads anything. Field numbers 90, 91 and 92
 * carry RpcId, then ActorId or Error, then Message in every type that has them.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    /// <summary>
    /// Carries only RpcId at field 90. With RpcId 0 it serializes to zero bytes and CalculateSize
    /// returns 0.
    /// </summary>
    [Message(10144)]
    public class C2G_Order_Records : Google.Protobuf.IMessage, IRequest
    {
        /// <summary>
        /// The factory lambda takes an instance from MessagePool instead of calling new, so a
        /// parsed object may be one that was used before. MergeFrom's resets keep its old values
        /// from leaking into the new parse.
        /// </summary>
        public static MessageParser<C2G_Order_Records> Parser { get; } = new MessageParser<C2G_Order_Records>(() => (C2G_Order_Records)MessagePool.Instance.Fetch(typeof(C2G_Order_Records)));

        public int RpcId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            // A zero RpcId is left off the wire and reads back as 0, so zero and absent cannot be
            // told apart.
            if (RpcId != 0)
            {
                // 208, 5 is the two-byte varint of tag 720, which is field 90 with wire type 0 (90
                // << 3 | 0 = 720). It must match the 720 case in MergeFrom.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                // This adds two bytes for the tag plus the varint length of the value. For RpcId 5
                // that is 2 + 1 = 3, while a negative int32 is sign-extended to 10 bytes, giving
                // 12.
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Reset first because the instance may come from the pool. A stream without field 90
            // must then yield 0, not a value left from an earlier message.
            RpcId = 0;
            uint tag;
            // ReadTag returns 0 when the input is exhausted, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    default:
                        // Unknown tags are skipped and dropped. A sender with extra fields can
                        // still be read, but those fields are not kept and are lost if the message
                        // is written again.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Holds a repeated G_Order_Record list at field 1 plus RpcId, Error and Message at fields 90
    /// to 92.
    /// </summary>
    [Message(10145)]
    public class G2C_Order_Records : Google.Protobuf.IMessage, IResponse
    {
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, so each record is written as its own length-prefixed
        /// embedded message. Records are read back through G_Order_Record.Parser under MergeFrom's
        /// case 10.
        /// </summary>
        private static readonly FieldCodec<G_Order_Record> recordsCodec = FieldCodec.ForMessage(10, G_Order_Record.Parser);

        public static MessageParser<G2C_Order_Records> Parser { get; } = new MessageParser<G2C_Order_Records>(() => (G2C_Order_Records)MessagePool.Instance.Fetch(typeof(G2C_Order_Records)));

        /// <summary>
        /// The backing field starts as an empty string, so Message.Length never runs on null. The
        /// setter rejects null through CheckNotNull, which throws ArgumentNullException.
        /// </summary>
        private string message = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message; }
            set { message = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        /// <summary>
        /// The list must not be null, because WriteTo, CalculateSize and MergeFrom all call into it
        /// directly. The initializer supplies an empty list.
        /// </summary>
        public RepeatedField<G_Order_Record> Records { get; set; } = new RepeatedField<G_Order_Record>();

        public void WriteTo(CodedOutputStream output)
        {
            // Fields go out in ascending field number: 1, then 90, 91 and 92. CalculateSize adds
            // the same parts in a different order, which does not matter because it only sums
            // them.
            Records.WriteTo(output, recordsCodec);
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (Error != 0)
            {
                // 216, 5 encodes tag 728, field 91 as a varint. Here field 91 holds Error, while
                // the actor messages below use the same number for ActorId.
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }
            // An empty Message is not written, so an empty string and an absent field read back
            // the same.
            if (Message.Length != 0)
            {
                // 226, 5 encodes tag 738, field 92 with wire type 2, the length-delimited type
                // used for strings.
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
                // ComputeStringSize counts a length prefix plus the UTF-8 bytes. For "ok" that is
                // 1 + 2 = 3, so this line adds 5 in total.
                size += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            // For each record, the codec's CalculateSize includes one tag byte, a length prefix
            // and the record's own size.
            size += Records.CalculateSize(recordsCodec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Old records go back to MessagePool before the list is cleared. After Clear the
            // references are gone and they could no longer be recycled.
            for (int i = 0; i < Records.Count; i++)
            {
                MessagePool.Instance.Recycle(Records[i]);
            }
            Records.Clear();
            RpcId = 0;
            Error = 0;
            // Assigns the backing field directly, bypassing the property's null check.
            message = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Each occurrence of tag 10 appends one record, so records spread across
                        // the stream accumulate in arrival order.
                        Records.AddEntriesFrom(input, recordsCodec);
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    case 738:
                        // Assigns through the property, so the value passes CheckNotNull. A
                        // zero-length field reads back as an empty string.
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
    /// Carries Type, Source, ItemType, Diff, RecordValue and an M_Good_Item list at fields 1 to 6,
    /// plus RpcId and ActorId at fields 90 and 91. Fields 1 to 6 use the same numbers and types as
    /// in MP2MH_Sys_Item_Message.
    /// </summary>
    [Message(10146)]
    public class MP2G_Sys_Item_Message : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2), so each item is a length-prefixed
        /// M_Good_Item.
        /// </summary>
        private static readonly FieldCodec<M_Good_Item> itemsCodec = FieldCodec.ForMessage(50, M_Good_Item.Parser);

        public static MessageParser<MP2G_Sys_Item_Message> Parser { get; } = new MessageParser<MP2G_Sys_Item_Message>(() => (MP2G_Sys_Item_Message)MessagePool.Instance.Fetch(typeof(MP2G_Sys_Item_Message)));

        public int RpcId { get; set; }
        public long ActorId { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// Enum properties travel as their int values, and a value of 0 is not written.
        /// </summary>
        public RewardSourceType Source { get; set; }
        public EMP2GSysType ItemType { get; set; }
        public long Diff { get; set; }
        public long RecordValue { get; set; }
        public RepeatedField<M_Good_Item> Items { get; set; } = new RepeatedField<M_Good_Item>();

        public void WriteTo(CodedOutputStream output)
        {
            // The single-byte tags 8, 16, 24, 32 and 40 are fields 1 to 5 with wire type 0. Field
            // numbers below 16 fit in one tag byte, which is why CalculateSize adds 1 for these
            // fields and 2 for fields 90 and above.
            if (Type != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if ((int)Source != 0)
            {
                output.WriteRawTag(16);
                // WriteEnum writes the int as a plain varint, so a negative enum value takes 10
                // bytes, the same as a negative int32.
                output.WriteEnum((int)Source);
            }
            if ((int)ItemType != 0)
            {
                output.WriteRawTag(24);
                output.WriteEnum((int)ItemType);
            }
            // Diff is an int64 varint without zigzag encoding, so a negative Diff such as -1 costs
            // 10 bytes. ComputeInt64Size in CalculateSize accounts for that.
            if (Diff != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(Diff);
            }
            if (RecordValue != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(RecordValue);
            }
            Items.WriteTo(output, itemsCodec);
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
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
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Type != 0)
            {
                // For Type 300, ComputeInt32Size returns 2 because 300 needs two 7-bit groups, so
                // this line adds 3.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if ((int)Source != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Source);
            }
            if ((int)ItemType != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)ItemType);
            }
            if (Diff != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Diff);
            }
            if (RecordValue != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(RecordValue);
            }
            size += Items.CalculateSize(itemsCodec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            Type = 0;
            // The literal 0 converts to the enum's zero value, which is the same value WriteTo
            // treats as absent.
            Source = 0;
            ItemType = 0;
            Diff = 0L;
            RecordValue = 0L;
            // Nested items are recycled into the pool before Clear, so the pooled message keeps no
            // references to them.
            for (int i = 0; i < Items.Count; i++)
            {
                MessagePool.Instance.Recycle(Items[i]);
            }
            Items.Clear();
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Type = input.ReadInt32();
                        break;
                    case 16:
                        // ReadEnum returns an int, and the cast accepts any value, including
                        // numbers that name no member of RewardSourceType.
                        Source = (RewardSourceType)input.ReadEnum();
                        break;
                    case 24:
                        ItemType = (EMP2GSysType)input.ReadEnum();
                        break;
                    case 32:
                        Diff = input.ReadInt64();
                        break;
                    case 40:
                        RecordValue = input.ReadInt64();
                        break;
                    case 50:
                        // Each tag-50 entry is parsed by M_Good_Item.Parser and appended to Items.
                        Items.AddEntriesFrom(input, itemsCodec);
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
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
    /// Uses the same fields 1 to 6 as MP2G_Sys_Item_Message, adds PlayerId at field 7, and has no
    /// RpcId or ActorId. Every field here therefore has a one-byte tag.
    /// </summary>
    [Message(10147)]
    public class MP2MH_Sys_Item_Message : Google.Protobuf.IMessage, IMessage
    {
        private static readonly FieldCodec<M_Good_Item> itemsCodec = FieldCodec.ForMessage(50, M_Good_Item.Parser);

        public static MessageParser<MP2MH_Sys_Item_Message> Parser { get; } = new MessageParser<MP2MH_Sys_Item_Message>(() => (MP2MH_Sys_Item_Message)MessagePool.Instance.Fetch(typeof(MP2MH_Sys_Item_Message)));

        public int Type { get; set; }
        public RewardSourceType Source { get; set; }
        public EMP2GSysType ItemType { get; set; }
        public long Diff { get; set; }
        public long RecordValue { get; set; }
        public RepeatedField<M_Good_Item> Items { get; set; } = new RepeatedField<M_Good_Item>();
        /// <summary>
        /// PlayerId is field 7, tag 56 (7 &lt;&lt; 3 | 0). WriteTo emits it after Items to keep
        /// fields in ascending order.
        /// </summary>
        public long PlayerId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (Type != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
            if ((int)Source != 0)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int)Source);
            }
            if ((int)ItemType != 0)
            {
                output.WriteRawTag(24);
                output.WriteEnum((int)ItemType);
            }
            if (Diff != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(Diff);
            }
            if (RecordValue != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(RecordValue);
            }
            Items.WriteTo(output, itemsCodec);
            if (PlayerId != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(PlayerId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Type != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if ((int)Source != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Source);
            }
            if ((int)ItemType != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)ItemType);
            }
            if (Diff != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Diff);
            }
            if (RecordValue != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(RecordValue);
            }
            size += Items.CalculateSize(itemsCodec);
            if (PlayerId != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(PlayerId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            Type = 0;
            Source = 0;
            ItemType = 0;
            Diff = 0L;
            RecordValue = 0L;
            // Same recycle-then-clear order as the other message lists, so pooled items are
            // returned before their references are dropped.
            for (int i = 0; i < Items.Count; i++)
            {
                MessagePool.Instance.Recycle(Items[i]);
            }
            Items.Clear();
            PlayerId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Type = input.ReadInt32();
                        break;
                    case 16:
                        Source = (RewardSourceType)input.ReadEnum();
                        break;
                    case 24:
                        ItemType = (EMP2GSysType)input.ReadEnum();
                        break;
                    case 32:
                        Diff = input.ReadInt64();
                        break;
                    case 40:
                        RecordValue = input.ReadInt64();
                        break;
                    case 50:
                        Items.AddEntriesFrom(input, itemsCodec);
                        break;
                    case 56:
                        PlayerId = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
    
    /// <summary>
    /// A flat message with Id, Step, Gold, Index and NPlayerId at fields 1 to 5, plus RpcId and
    /// ActorId. It has no list, so MergeFrom has nothing to recycle.
    /// </summary>
    [Message(10148)]
    public class MP2C_Sys_LittleGame : Google.Protobuf.IMessage, IActorMessage
    {
        public static MessageParser<MP2C_Sys_LittleGame> Parser { get; } = new MessageParser<MP2C_Sys_LittleGame>(() => (MP2C_Sys_LittleGame)MessagePool.Instance.Fetch(typeof(MP2C_Sys_LittleGame)));

        public int RpcId { get; set; }
        public long ActorId { get; set; }
        public long Id { get; set; }
        public int Step { get; set; }
        public long Gold { get; set; }
        public int Index { get; set; }
        public long NPlayerId { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            // A zero value in any field is omitted, so a receiver cannot tell Index 0 from an
            // Index that was never set.
            if (Id != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Id);
            }
            if (Step != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Step);
            }
            if (Gold != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Gold);
            }
            if (Index != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Index);
            }
            if (NPlayerId != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(NPlayerId);
            }
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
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
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                // ActorId uses a two-byte tag like RpcId, so an ActorId of 1 adds 2 + 1 = 3 bytes.
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Id != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Id);
            }
            if (Step != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Step);
            }
            if (Gold != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (Index != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Index);
            }
            if (NPlayerId != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(NPlayerId);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Every field that WriteTo can emit is reset before reading.
            Id = 0L;
            Step = 0;
            Gold = 0L;
            Index = 0;
            NPlayerId = 0L;
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Id = input.ReadInt64();
                        break;
                    case 16:
                        Step = input.ReadInt32();
                        break;
                    case 24:
                        Gold = input.ReadInt64();
                        break;
                    case 32:
                        Index = input.ReadInt32();
                        break;
                    case 40:
                        NPlayerId = input.ReadInt64();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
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
    /// Has two int64 fields, Id at field 1 and Gold at field 2, and no RpcId envelope. It is also
    /// the element type of M2C_Player_Sys_Property.Items, where each one is nested as a
    /// length-prefixed message.
    /// </summary>
    [Message(10149)]
    public class C2M_Sys_Items : Google.Protobuf.IMessage, IMessage
    {
        public static MessageParser<C2M_Sys_Items> Parser { get; } = new MessageParser<C2M_Sys_Items>(() => (C2M_Sys_Items)MessagePool.Instance.Fetch(typeof(C2M_Sys_Items)));

        public long Id { get; set; }
        public long Gold { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (Id != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Id);
            }
            if (Gold != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Gold);
            }
        }

        /// <summary>
        /// With both fields at zero the size is 0, and a nested entry in M2C_Player_Sys_Property
        /// shrinks to its tag byte and a zero length byte.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Id != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Id);
            }
            if (Gold != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            Id = 0L;
            Gold = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Id = input.ReadInt64();
                        break;
                    case 16:
                        Gold = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
    
    /// <summary>
    /// Sends a list of int64 Ids at field 1, with RpcId and ActorId at fields 90 and 91.
    /// </summary>
    [Message(10150)]
    public class C2M_Player_Sys_Property : Google.Protobuf.IMessage, IActorMapRequest
    {
        /// <summary>
        /// ForInt64(10) uses field 1 with wire type 2, the packed form: one tag, one length, then
        /// every Id as back-to-back varints. For Ids {1, 300} that is 1 + 1 + 3 = 5 bytes, and an
        /// empty list writes nothing.
        /// </summary>
        private static readonly FieldCodec<long> idsCodec = FieldCodec.ForInt64(10);

        public static MessageParser<C2M_Player_Sys_Property> Parser { get; } = new MessageParser<C2M_Player_Sys_Property>(() => (C2M_Player_Sys_Property)MessagePool.Instance.Fetch(typeof(C2M_Player_Sys_Property)));

        public int RpcId { get; set; }
        public long ActorId { get; set; }
        public RepeatedField<long> Ids { get; set; } = new RepeatedField<long>();

        public void WriteTo(CodedOutputStream output)
        {
            Ids.WriteTo(output, idsCodec);
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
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
            if (RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            size += Ids.CalculateSize(idsCodec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Ids are plain longs, so unlike the message lists they are simply cleared and nothing
            // goes back to the pool.
            Ids.Clear();
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Case 8 is field 1 sent as separate unpacked varints, and case 10 is the
                    // packed form. AddEntriesFrom handles both, so either encoding is accepted.
                    case 8:
                    case 10:
                        Ids.AddEntriesFrom(input, idsCodec);
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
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
    /// Holds a list of C2M_Sys_Items at field 1 and the RpcId, Error and Message fields at 90 to
    /// 92. The layout matches G2C_Order_Records apart from the element type.
    /// </summary>
    [Message(10151)]
    public class M2C_Player_Sys_Property : Google.Protobuf.IMessage, IActorMapResponse
    {
        /// <summary>
        /// Items are nested C2M_Sys_Items read through that type's pooled Parser. These entries
        /// come from MessagePool and are returned to it at the start of the next MergeFrom.
        /// </summary>
        private static readonly FieldCodec<C2M_Sys_Items> itemsCodec = FieldCodec.ForMessage(10, C2M_Sys_Items.Parser);

        public static MessageParser<M2C_Player_Sys_Property> Parser { get; } = new MessageParser<M2C_Player_Sys_Property>(() => (M2C_Player_Sys_Property)MessagePool.Instance.Fetch(typeof(M2C_Player_Sys_Property)));

        private string message = "";

        public int RpcId { get; set; }
        public int Error { get; set; }
        public string Message
        {
            get { return message; }
            // Same null rule as G2C_Order_Records.Message: null throws, and the empty string means
            // "not sent".
            set { message = ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        
        public RepeatedField<C2M_Sys_Items> Items { get; set; } = new RepeatedField<C2M_Sys_Items>();

        public void WriteTo(CodedOutputStream output)
        {
            Items.WriteTo(output, itemsCodec);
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
            size += Items.CalculateSize(itemsCodec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Old entries go back to the pool here, so any outside reference to a previous Items
            // element must not be used once this message is parsed again.
            for (int i = 0; i < Items.Count; i++)
            {
                MessagePool.Instance.Recycle(Items[i]);
            }
            Items.Clear();
            RpcId = 0;
            Error = 0;
            message = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        Items.AddEntriesFrom(input, itemsCodec);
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
