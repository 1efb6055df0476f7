/*
 * Declares a protobuf message with an int Id and three long values, StartTime, EndTime and
 * SpinEndTime, in fields 1 to 4 with one-byte tags 8, 16, 24 and 32. WriteTo and CalculateSize
 * skip zero values. MergeFrom resets all four fields before reading, so a pooled instance obtained
 * through Parser from MessagePool starts at zero.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
    [Message(10468)]
    public class M_Activity_Info : Google.Protobuf.IMessage, IMessage
    {
        private static readonly MessageParser<M_Activity_Info> _parser =
            new MessageParser<M_Activity_Info>(() => (M_Activity_Info)MessagePool.Instance.Fetch(typeof(M_Activity_Info)));

        private int id_;
        private long startTime_;
        private long endTime_;
        private long spinEndTime_;

        public static MessageParser<M_Activity_Info> Parser { get { return _parser; } }

        public int Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        public long StartTime
        {
            get { return startTime_; }
            set { startTime_ = value; }
        }

        public long EndTime
        {
            get { return endTime_; }
            set { endTime_ = value; }
        }

        public long SpinEndTime
        {
            get { return spinEndTime_; }
            set { spinEndTime_ = value; }
        }

        /// <summary>
        /// A value of 0 is not sent and reads back as 0, so a zero time cannot be told apart from
        /// one the sender left unset.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (Id != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Id);
            }
            if (StartTime != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(StartTime);
            }
            if (EndTime != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(EndTime);
            }
            if (SpinEndTime != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(SpinEndTime);
            }
        }

        /// <summary>
        /// Example: Id 7 and StartTime 1000 give (1 + 1) + (1 + 2) = 5 bytes. A negative long costs
        /// 10 value bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Id != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Id);
            }
            if (StartTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(StartTime);
            }
            if (EndTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(EndTime);
            }
            if (SpinEndTime != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(SpinEndTime);
            }
            return size;
        }

        /// <summary>
        /// Resetting first makes this a full replace. Unknown tags are skipped, so extra fields in
        /// the input are ignored rather than causing an error.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            id_ = 0;
            startTime_ = 0L;
            endTime_ = 0L;
            spinEndTime_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Id = input.ReadInt32();
                        break;
                    case 16:
                        StartTime = input.ReadInt64();
                        break;
                    case 24:
                        EndTime = input.ReadInt64();
                        break;
                    case 32:
                        SpinEndTime = input.ReadInt64();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
