/*
 * Carries a client request with a Bet amount and a Symbol value plus RpcId and ActorId, encoded
 * and decoded in protobuf form by hand. Parser hands out pooled instances that may have been used
 * before, so MergeFrom clears all four fields before its tag loop. Zero values are left out when
 * writing and read back as zero.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    [ETModel.Message(10203)]
    public partial class C2MP_SlotsDFDC_Switch_Bet: IActorMapRequest 
  {
    	public static MessageParser<C2MP_SlotsDFDC_Switch_Bet> Parser { get { return _parser; } }

		private static readonly MessageParser<C2MP_SlotsDFDC_Switch_Bet> _parser =
            new MessageParser<C2MP_SlotsDFDC_Switch_Bet>(() =>
            {
                    return (C2MP_SlotsDFDC_Switch_Bet) MessagePool.Instance.Fetch(typeof(C2MP_SlotsDFDC_Switch_Bet));
            });

		private int rpcId_;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private long actorId_;
		public long ActorId {
			get { return actorId_; }
			set {
				actorId_ = value;
			}
		}

		private long bet_;
		public long Bet {
			get { return bet_; }
			set {
				bet_ = value;
			}
		}

		private int symbol_;
		public int Symbol {
			get { return symbol_; }
			set {
				symbol_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (Bet != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(Bet);
			}
			if (Symbol != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Symbol);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
        }
        public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				// A negative RpcId is sign-extended to ten varint bytes, so the entry grows to 12;
				// a positive value under 128 gives 3.
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Bet != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Bet);
			}
			if (Symbol != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Symbol);
			}
            return size;
        }
		
        public void MergeFrom(pb::CodedInputStream input) {
			bet_ = 0L;
			symbol_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
		    uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop. Tags not listed go to
			// SkipLastField, so fields unknown here do not break decoding.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					// Tag 8 is field 1 as a varint, matching WriteRawTag(8) in WriteTo.
					case 8: {
						Bet = input.ReadInt64();
						break;
					}
					case 16: {
						Symbol = input.ReadInt32();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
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
