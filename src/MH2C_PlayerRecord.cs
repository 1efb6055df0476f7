/*
 * Carries a response holding RpcId, an Error code, a Message string and an optional nested
 * M_PlayerRecord, all encoded by hand in protobuf wire format. WriteTo emits non-default fields in
 * field-number order, and CalculateSize counts the same bytes. Before reading, MergeFrom passes
 * any held PlayerRecord to MessagePool.Recycle and resets the other fields, since Parser obtains
 * instances from the pool.
 */
using ETModel;
using Google.Protobuf;
namespace ETHotfix
{
    [ETModel.MessageAttribute((ushort)10340)]
    public class MH2C_PlayerRecord : Google.Protobuf.IMessage, IActorResponse
    {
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



        private M_PlayerRecord playerRecord_;
        public M_PlayerRecord PlayerRecord
        {
            get { return playerRecord_; }
            set { playerRecord_ = value; }
        }

        private string message_ = "";
        public string Message
        {
            get { return message_; }
            // Setting null throws, so Message is never null and the Length checks in WriteTo and
            // CalculateSize cannot meet a null.
            set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
        }


        public static Google.Protobuf.MessageParser<MH2C_PlayerRecord> Parser { get { return _parser; } }
        private static readonly Google.Protobuf.MessageParser<MH2C_PlayerRecord> _parser = new Google.Protobuf.MessageParser<MH2C_PlayerRecord>(() => { return (MH2C_PlayerRecord)MessagePool.Instance.Fetch(typeof(MH2C_PlayerRecord)) as MH2C_PlayerRecord; });

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tag 10 is field 1 with wire type 2 (length-delimited). WriteMessage writes the
            // record's length and then its bytes, and ComputeMessageSize plus 1 tag byte accounts
            // for both.
            if (PlayerRecord != null) { output.WriteRawTag(10); output.WriteMessage(PlayerRecord); }
            if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
            // Bytes 216,5 and 226,5 encode tags 728 and 738: field 91 as a varint and field 92 as
            // a length-delimited string.
            if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
            if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
        }

        public int CalculateSize()
        {
            int size = 0; if (RpcId != 0) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId); }
            if (Error != 0) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error); }
            if (Message.Length != 0) { size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message); }
            if (playerRecord_ != null) { size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PlayerRecord); }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // The nested record is recycled and the reference cleared, so an input without tag 10
            // leaves PlayerRecord null.
            if (playerRecord_ != null) { MessagePool.Instance.Recycle(playerRecord_); }
            playerRecord_ = null;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default: input.SkipLastField(); break;
                    // A fresh M_PlayerRecord is constructed with new here rather than fetched from
                    // the pool. If tag 10 appears twice, the second read goes into the same
                    // object.
                    case 10: { if (playerRecord_ == null) { playerRecord_ = new ETHotfix.M_PlayerRecord(); } input.ReadMessage(playerRecord_); break; }
                    case 720: { RpcId = input.ReadInt32(); break; }
                    case 728: { Error = input.ReadInt32(); break; }
                    case 738: { Message = input.ReadString(); break; }
                }
            }
        }
    }
}
