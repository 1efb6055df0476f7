/*
 * Carries four jackpot amounts, Mini, Minor, Major and Grand, plus an ActorId, as a one-way actor
 * message with no RpcId. The amounts use tags 8 to 32 as fields 1 to 4, and ActorId uses the
 * two-byte tag 216,5. MergeFrom zeroes all five fields before reading, because Parser may return
 * an instance already used from MessagePool.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    [ETModel.Message(10202)]
    public partial class MP2C_SlotsDFDC_JP: IActorMessage 
  {
    	public static MessageParser<MP2C_SlotsDFDC_JP> Parser { get { return _parser; } }

		private static readonly MessageParser<MP2C_SlotsDFDC_JP> _parser =
            new MessageParser<MP2C_SlotsDFDC_JP>(() =>
            {
                    return (MP2C_SlotsDFDC_JP) MessagePool.Instance.Fetch(typeof(MP2C_SlotsDFDC_JP));
            });

		private long actorId_;
		public long ActorId {
			get { return actorId_; }
			set {
				actorId_ = value;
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
			// Each amount is written only when non-zero, in ascending field order.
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
			if (ActorId != 0L) {
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
        }
        public int CalculateSize() {
			int size = 0;
			if (ActorId != 0L) {
				// The 2 stands for the two tag bytes 216 and 5, the same count the other messages
				// write as 1 + 1.
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Mini != 0L) {
				// A Mini of 1000 needs a two-byte varint, so it adds 1 + 2 = 3 bytes; a zero adds
				// nothing and decodes back as zero.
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
			actorId_ = 0L;
		    uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown tags are skipped, so a message carrying extra fields still
						// decodes into these five.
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
					case 728: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
        }
  }
}
