/*
 * Holds the reply to a bet switch: the four jackpot amounts Mini, Minor, Major and Grand, along
 * with RpcId, Error and Message. Fields 1 to 4 carry the amounts under one-byte tags. Fields 90 to
 * 92 carry the reply fields under two-byte tags, so CalculateSize adds 1 + 1 for each of those.
 * Parser draws instances from MessagePool, and MergeFrom clears all seven fields before reading,
 * so a reused instance holds only what the new input contains.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    [ETModel.Message(10204)]
    public partial class MP2C_SlotsDFDC_Switch_Bet: IActorMapResponse 
  {
    	public static MessageParser<MP2C_SlotsDFDC_Switch_Bet> Parser { get { return _parser; } }

		private static readonly MessageParser<MP2C_SlotsDFDC_Switch_Bet> _parser =
            new MessageParser<MP2C_SlotsDFDC_Switch_Bet>(() =>
            {
                    return (MP2C_SlotsDFDC_Switch_Bet) MessagePool.Instance.Fetch(typeof(MP2C_SlotsDFDC_Switch_Bet));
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
				// Null is rejected here, so WriteTo and CalculateSize can use Message.Length
				// directly; an empty string is never written.
				message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private long mini_;
		public long Mini {
			get { return mini_; }
			set {
				mini_ = value;
			}
		}

		private long minor_;
		public long Minor {
			get { return minor_; }
			set {
				minor_ = value;
			}
		}

		private long major_;
		public long Major {
			get { return major_; }
			set {
				major_ = value;
			}
		}

		private long grand_;
		public long Grand {
			get { return grand_; }
			set {
				grand_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (Mini != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(Mini);
			}
			if (Minor != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(Minor);
			}
			if (Major != 0L) {
				output.WriteRawTag(24);
				output.WriteInt64(Major);
			}
			if (Grand != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(Grand);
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
                // 226,5 is the varint form of 738, which is field 92 with wire type 2 and carries
                // a length-prefixed string.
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
				// An Error of 1 adds 1 + 1 + 1 = 3 bytes; the two tag bytes match the 216,5
				// written in WriteTo.
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
            if (Message.Length != 0) {
                size += 1 + 1 + pb::CodedOutputStream.ComputeStringSize(Message);
            }
			if (Mini != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Mini);
			}
			if (Minor != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Minor);
			}
			if (Major != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Major);
			}
			if (Grand != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Grand);
			}
            return size;
        }
		
        public void MergeFrom(pb::CodedInputStream input) {
			mini_ = 0L;
			minor_ = 0L;
			major_ = 0L;
			grand_ = 0L;
			rpcId_ = 0;
			error_ = 0;
			// The field is reset to the empty string rather than null, which keeps the non-null
			// rule of the Message setter.
			message_ = "";
		    uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Mini = input.ReadInt64();
						break;
					}
					case 16: {
						Minor = input.ReadInt64();
						break;
					}
					case 24: {
						Major = input.ReadInt64();
						break;
					}
					case 32: {
						Grand = input.ReadInt64();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						// Tag 728 is ActorId in the request messages but Error here; each type
						// reads it by its own field list.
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
