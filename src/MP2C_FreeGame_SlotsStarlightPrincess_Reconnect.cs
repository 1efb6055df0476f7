/*
 * Returns the saved state of a Starlight Princess free game to a reconnecting client. It carries a
 * state code, a bet and the last spin result as a nested M_Slots_Zeus_Info. It also carries
 * CurrentTotalCount, UsedCount, Gold and Muliper, plus the response header of call id, error code
 * and message. The game fields take numbers 1 to 7 and the header fields 90 to 92. The nested
 * result sits at field 3 here but at field 2 in MP2C_FreeGame_SlotsStarlightPrincess, so the two
 * responses do not share a layout. MergeFrom returns any old nested result to MessagePool and
 * zeroes every field before reading, because the parser reuses pooled instances.
 */
namespace ETHotfix
{
	[ETModel.Message(10515)]
    public class MP2C_FreeGame_SlotsStarlightPrincess_Reconnect : Google.Protobuf.IMessage, IActorMapResponse
	{
		private int rpcId_;

		private int error_;

		/// <summary>
		/// Initialised empty because Message.Length is read without a null check. The setter throws
		/// on null, which keeps it that way.
		/// </summary>
		private string message_ = "";

		private int state_;

		private long bet_;

		/// <summary>
		/// Null means no result, and only a non-null result is written or counted.
		/// </summary>
		private M_Slots_Zeus_Info result_;

		private int currentTotalCount_;

		private int usedCount_;

		private long gold_;

		/// <summary>
		/// Muliper is field 7 (tag 56), written as an int32 varint.
		/// </summary>
		private int muliper_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		public int Error { get { return error_; } set { error_ = value; } }

		public string Message { get { return message_; } set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
		
		public int State { get { return state_; } set { state_ = value; } }

		public long Bet { get { return bet_; } set { bet_ = value; } }

		public M_Slots_Zeus_Info Result { get { return result_; } set { result_ = value; } }

		public int CurrentTotalCount { get { return currentTotalCount_; } set { currentTotalCount_ = value; } }

		public int UsedCount { get { return usedCount_; } set { usedCount_ = value; } }

		public long Gold { get { return gold_; } set { gold_ = value; } }

		public int Muliper { get { return muliper_; } set { muliper_ = value; } }
        
        public static Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsStarlightPrincess_Reconnect> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (State != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }
            if (Bet != 0L)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Bet);
            }
            if (result_ != null)
            {
                // Tag 26 is field 3 with wire type 2, and the nested bytes follow with a length
                // prefix.
                output.WriteRawTag(26);
                output.WriteMessage(Result);
            }
            if (CurrentTotalCount != 0)
            {
                // Tags 32, 40, 48 and 56 are fields 4 to 7, all varints.
                output.WriteRawTag(32);
                output.WriteInt32(CurrentTotalCount);
            }
            if (UsedCount != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(UsedCount);
            }
            if (Gold != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(Gold);
            }
            if (Muliper != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(Muliper);
            }
            if (RpcId != 0)
            {
                // The header fields follow the game fields in this order: 720 (RpcId), 728 (Error)
                // and 738 (Message).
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
            int num = 0;
            // Header fields cost 2 tag bytes each and game fields 1. For example, State 1, Bet
            // 1000 and UsedCount 3 give (1 + 1) + (1 + 2) + (1 + 1) = 7 bytes, since 1000 needs a
            // two-byte varint.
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
                num += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (State != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
            }
            if (Bet != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Bet);
            }
            if (result_ != null)
            {
                // Tag 26 costs 1 byte; ComputeMessageSize adds the nested length prefix and
                // content.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Result);
            }
            if (CurrentTotalCount != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurrentTotalCount);
            }
            if (UsedCount != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UsedCount);
            }
            if (Gold != 0L)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (Muliper != 0)
            {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Muliper);
            }
            return num;
        }
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            state_ = 0;
            bet_ = 0L;
            // The previous result is handed back to the pool, and the field is nulled so that a
            // message without tag 26 has no result.
            if (result_ != null)
            {
                MessagePool.Instance.Recycle(result_);
            }
            result_ = null;
            currentTotalCount_ = 0;
            usedCount_ = 0;
            gold_ = 0L;
            muliper_ = 0;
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
                case 16u:
                    {
                        Bet = input.ReadInt64();
                        continue;
                    }
                case 26u:
                    {
                        // A later tag 26 merges into the instance already created here. A new
                        // result uses new, not the pool.
                        if (result_ == null)
                        {
                            result_ = new M_Slots_Zeus_Info();
                        }
                        input.ReadMessage(Result);
                        continue;
                    }
                case 32u:
                    {
                        CurrentTotalCount = input.ReadInt32();
                        continue;
                    }
                case 40u:
                    {
                        UsedCount = input.ReadInt32();
                        continue;
                    }
                case 48u:
                    {
                        Gold = input.ReadInt64();
                        continue;
                    }
                case 56u:
                    {
                        // Goes through the setter like the other scalars; each repeat of a tag
                        // overwrites the earlier value.
                        Muliper = input.ReadInt32();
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
                case 738u:
                    {
                        Message = input.ReadString();
                        continue;
                    }
                }
                // Unknown fields, and known fields with an unexpected wire type, are skipped.
                input.SkipLastField();
            }
        }
        /// <summary>
        /// The factory casts the object that MessagePool.Fetch returns for this type; MergeFrom
        /// then clears whatever it still holds.
        /// </summary>
        static readonly Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsStarlightPrincess_Reconnect> _parser = new Google.Protobuf.MessageParser<MP2C_FreeGame_SlotsStarlightPrincess_Reconnect>(() => (MP2C_FreeGame_SlotsStarlightPrincess_Reconnect)MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsStarlightPrincess_Reconnect)));
    }
}
