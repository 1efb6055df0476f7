/*
 * Returns the outcome of a Starlight Princess free-game spin. It holds a state code, an optional
 * nested M_Slots_Zeus_Info, a remaining count, total gold and an award notice id. It also holds
 * the response header of call id, error code and message text. The game fields use numbers 1 to 5
 * with one-byte tags; the header uses 90 to 92 with two-byte tags. Instances come from MessagePool
 * through the static parser, and MergeFrom returns any previous nested result to the pool and
 * resets every field, so a reused instance starts empty.
 */
namespace ETHotfix
{
	[ETModel.Message(10513)]
    public class MP2C_FreeGame_SlotsStarlightPrincess : Google.Protobuf.IMessage, IActorMapResponse
	{
		private int rpcId_;

		private int error_;

		/// <summary>
		/// Starts empty rather than null because WriteTo and CalculateSize read Message.Length
		/// directly. The setter throws ArgumentNullException on null, so the field stays non-null.
		/// </summary>
		private string message_ = "";

		private int state_;

		/// <summary>
		/// Null means there is no nested result, and only a non-null value is written or counted.
		/// </summary>
		private M_Slots_Zeus_Info freeGame_;

		private int remainingCount_;

		private long totalGold_;

		private long awardNoticeId_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		public int Error { get { return error_; } set { error_ = value; } }

		public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		public int State { get { return state_; } set { state_ = value; } }

		public M_Slots_Zeus_Info FreeGame { get { return freeGame_; } set { freeGame_ = value; } }

		public int RemainingCount { get { return remainingCount_; } set { remainingCount_ = value; } }

		public long TotalGold { get { return totalGold_; } set { totalGold_ = value; } }
		
		public long AwardNoticeId { get { return awardNoticeId_; } set { awardNoticeId_ = value; } }
        
        public static Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsStarlightPrincess> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (State != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }
            // Field 2 with wire type 2 (tag 18); WriteMessage writes the nested message's length
            // and then its bytes.
            if (freeGame_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(FreeGame);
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
			// AwardNoticeId is field 5 (tag 40), and a zero id is not written.
			if(AwardNoticeId != 0L)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
			}
            if (RpcId != 0)
            {
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            // 216, 5 is tag 728, field 91; a zero Error is omitted.
            if (Error != 0)
            {
                output.WriteRawTag(216, 5);
                output.WriteInt32(Error);
            }
            // 226, 5 is tag 738, field 92 with wire type 2 for a length-prefixed string. An empty
            // Message adds nothing.
            if (Message.Length != 0)
            {
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }
        public int CalculateSize()
        {
            int num = 0;
            if (RpcId != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                // ComputeStringSize counts the UTF-8 byte length plus its length prefix. For
                // example, a 3-byte string adds 2 + 1 + 3 = 6.
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (State != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
            }
            if (freeGame_ != null)
            {
                // The 1 is tag 18; ComputeMessageSize covers the nested bytes and their length
                // prefix.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(FreeGame);
            }
            if (RemainingCount != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainingCount);
            }
            if (TotalGold != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
            }
			if(AwardNoticeId != 0L)
			{
				// For example, AwardNoticeId 200 adds 1 + 2 = 3 bytes.
				num += 1+ Google.Protobuf.CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            state_ = 0;
            // The old nested result goes back to the pool before the reference is dropped. A
            // result read below is created with new, not fetched from the pool.
            if (freeGame_ != null)
            {
                MessagePool.Instance.Recycle(freeGame_);
            }
            freeGame_ = null;
            remainingCount_ = 0;
            totalGold_ = 0L;
            awardNoticeId_ = 0L;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint num;
            while ((num = input.ReadTag()) != 0u)
            {
                switch (num)
                {
                case 8u:
                    {
                        State = input.ReadInt32();
                        continue;
                    }
                case 18u:
                    {
                        // If tag 18 occurs more than once, later occurrences merge into the same
                        // instance rather than replace it.
                        if (freeGame_ == null)
                        {
                            freeGame_ = new M_Slots_Zeus_Info();
                        }
                        input.ReadMessage(FreeGame);
                        continue;
                    }
                case 24u:
                    {
                        RemainingCount = input.ReadInt32();
                        continue;
                    }
                case 32u:
                    {
                        TotalGold = input.ReadInt64();
                        continue;
                    }
				case 40u:
					{
						AwardNoticeId = input.ReadInt64();
						continue;
					}
				case 720u:
                    {
                        RpcId = input.ReadInt32();
                        continue;
                    }
                case 728u:
                    {
                        Error = input.ReadInt32();
                        continue;
                    }
                // 738 is field 92 with wire type 2; assigning through the setter keeps the null
                // check.
                case 738u:
                    {
                        Message = input.ReadString();
                        continue;
                    }
                }
                // Unknown tags are skipped so that extra fields do not stop the parse.
                input.SkipLastField();
            }
        }
        static readonly Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsStarlightPrincess> _parser = new Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsStarlightPrincess>(() => (MP2C_FreeGame_SlotsStarlightPrincess)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsStarlightPrincess)));
    }
}
