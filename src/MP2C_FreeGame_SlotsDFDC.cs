/*
 * Encodes a free-game result for the client. It holds State, a nested M_SlotsInfo FreeGame,
 * RemainingCount, TotalGold and AwardNoticeId, plus the RpcId, Error and Message fields shared
 * with other responses. WriteTo emits fields in ascending field number, from tag 8 up to the
 * two-byte tags of fields 90 to 92, while CalculateSize sums the same set in a different order.
 * Both must skip exactly the same zero, empty or null values, or a length-prefixed copy of this
 * message will be wrong. MergeFrom resets all fields, recycling any old FreeGame to MessagePool,
 * then fills them from a tag loop that skips unknown fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    [ETModel.Message(10200)]
    public partial class MP2C_FreeGame_SlotsDFDC: IActorMapResponse 
  {
    	public static MessageParser<MP2C_FreeGame_SlotsDFDC> Parser { get { return _parser; } }

		private static readonly MessageParser<MP2C_FreeGame_SlotsDFDC> _parser =
            new MessageParser<MP2C_FreeGame_SlotsDFDC>(() =>
            {
                    return (MP2C_FreeGame_SlotsDFDC) MessagePool.Instance.Fetch(typeof(MP2C_FreeGame_SlotsDFDC));
            });

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private int error_;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

		private string message_ = "";
		public string Message {
			get { return message_; }
			set {
				message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private int state_;
		public int State {
			get { return state_; }
			set {
				state_ = value;
			}
		}

		private M_SlotsInfo freeGame_;
		public M_SlotsInfo FreeGame {
			get { return freeGame_; }
			set {
				freeGame_ = value;
			}
		}

		private int remainingCount_;
		public int RemainingCount {
			get { return remainingCount_; }
			set {
				remainingCount_ = value;
			}
		}

		private long totalGold_;
		public long TotalGold {
			get { return totalGold_; }
			set {
				totalGold_ = value;
			}
		}

		private long awardNoticeId_;
		public long AwardNoticeId {
			get { return awardNoticeId_; }
			set {
				awardNoticeId_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (State != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// FreeGame is written only when set; if it is null, the receiver's FreeGame stays null
			// after MergeFrom.
			if (freeGame_ != null) {
				output.WriteRawTag(18);
				output.WriteMessage(FreeGame);
			}
			if (RemainingCount != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0L) {
				// Tag 32 is field 4 as a varint. The long is written as a plain varint, so a
				// negative TotalGold takes ten bytes.
				output.WriteRawTag(32);
				output.WriteInt64(TotalGold);
			}
			if (AwardNoticeId != 0L) {
				output.WriteRawTag(40);
				output.WriteInt64(AwardNoticeId);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
            if (Message.Length != 0) {
                output.WriteRawTag(226, 5);
                output.WriteString(Message);
            }
        }
        public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
            if (Message.Length != 0) {
                size += 1 + 1 + pb::CodedOutputStream.ComputeStringSize(Message);
            }
			if (State != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
			}
			if (freeGame_ != null) {
				// ComputeMessageSize counts the nested size plus its length prefix, so a 20-byte
				// M_SlotsInfo gives 1 + 1 + 20 = 22.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(FreeGame);
			}
			if (RemainingCount != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (AwardNoticeId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(AwardNoticeId);
			}
            return size;
        }
		
        public void MergeFrom(pb::CodedInputStream input) {
			state_ = 0;
			// The previous nested object goes back to the pool before the field is cleared, so a
			// pooled instance parsed again does not keep it.
			if (freeGame_ != null) {
                MessagePool.Instance.Recycle(freeGame_);
            }
			freeGame_ = null;
			remainingCount_ = 0;
			totalGold_ = 0L;
			awardNoticeId_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
		    uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						State = input.ReadInt32();
						break;
					}
					case 18: {
				        if(freeGame_ == null) {
                            freeGame_ = new M_SlotsInfo();
                        }		
						input.ReadMessage(FreeGame);
						break;
					}
					case 24: {
						RemainingCount = input.ReadInt32();
						break;
					}
					case 32: {
						TotalGold = input.ReadInt64();
						break;
					}
					case 40: {
						AwardNoticeId = input.ReadInt64();
						break;
					}
					// Tags 720, 728 and 738 are the single-number forms of the raw tag pairs
					// written in WriteTo, for fields 90, 91 and 92.
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						Error = input.ReadInt32();
						break;
					}
                    case 738: {
                        Message = input.ReadString();
                        break;
                    }
				}
			}
        }
  }
}
