/*
 * Serializes and parses one record entry: a long in field 1, two M_Role_Base_Info sub-messages in
 * fields 2 and 3, and three numeric values in fields 4 to 6. All field numbers are below 16, so
 * every tag is a single byte and CalculateSize adds 1 for each present field. A null sub-message
 * means the field is absent on the wire. MergeFrom returns any existing sub-messages to
 * MessagePool and nulls them before reading, so after a parse either one can still be null.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ETModel.Message(10089)]
	public class Largess_Record : Google.Protobuf.IMessage, IMessage
	{
        /// <summary>
        /// Parser builds instances through MessagePool rather than with new, which is why MergeFrom
        /// has to reset every field itself.
        /// </summary>
        private static readonly MessageParser<Largess_Record> _parser = new MessageParser<Largess_Record>(() => (Largess_Record)MessagePool.Instance.Fetch(typeof(Largess_Record)));

        public static MessageParser<Largess_Record> Parser { get { return _parser; } }

        public long Id { get; set; }

        public M_Role_Base_Info SenderInfo { get; set; }

        public M_Role_Base_Info ReceivedInfo { get; set; }

        public long Count { get; set; }

        public int Type { get; set; }

        public long CreateTime { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (Id != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Id);
            }
            if (SenderInfo != null)
            {
                // Tag 18 is field 2 with wire type 2. WriteMessage writes the sub-message's size
                // before its bytes.
                output.WriteRawTag(18);
                output.WriteMessage(SenderInfo);
            }
            if (ReceivedInfo != null)
            {
                output.WriteRawTag(26);
                output.WriteMessage(ReceivedInfo);
            }
            if (Count != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(Count);
            }
            if (Type != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Type);
            }
            if (CreateTime != 0L)
            {
                // Tag 48 is field 6 (6 × 8 = 48) with wire type 0.
                output.WriteRawTag(48);
                output.WriteInt64(CreateTime);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (Id != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Id);
            }
            if (SenderInfo != null)
            {
                // ComputeMessageSize already includes the length prefix, so the 1 is only the tag
                // byte; a 10-byte sub-message adds 1 + 1 + 10 = 12.
                size += 1 + CodedOutputStream.ComputeMessageSize(SenderInfo);
            }
            if (ReceivedInfo != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(ReceivedInfo);
            }
            if (Count != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Count);
            }
            if (Type != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (CreateTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(CreateTime);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            Id = 0L;
            if (SenderInfo != null)
            {
                MessagePool.Instance.Recycle(SenderInfo);
            }
            SenderInfo = null;
            if (ReceivedInfo != null)
            {
                MessagePool.Instance.Recycle(ReceivedInfo);
            }
            ReceivedInfo = null;
            Count = 0L;
            Type = 0;
            CreateTime = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Id = input.ReadInt64();
                        break;
                    case 18:
                        if (SenderInfo == null)
                        {
                            // The sub-message is created with new rather than taken from the pool.
                            // If tag 18 appears twice in the input, the second ReadMessage merges
                            // into the object the first one created.
                            SenderInfo = new M_Role_Base_Info();
                        }
                        input.ReadMessage(SenderInfo);
                        break;
                    case 26:
                        if (ReceivedInfo == null)
                        {
                            ReceivedInfo = new M_Role_Base_Info();
                        }
                        input.ReadMessage(ReceivedInfo);
                        break;
                    case 32:
                        Count = input.ReadInt64();
                        break;
                    case 40:
                        Type = input.ReadInt32();
                        break;
                    case 48:
                        CreateTime = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
