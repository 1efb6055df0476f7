/*
 * Holds the reply to the Facebook bind request: RpcId, Error and Message, a State number and an
 * optional nested M_Rewardss, written and read in protobuf form by hand. Instances may come back
 * from MessagePool through Parser, so MergeFrom first resets every field and returns any old
 * Rewards object to the pool. A null Rewards is left out of the output and reads back as null.
 * Zero State, Error and RpcId values and an empty Message are also omitted.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    [ETModel.Message(10206)]
    public partial class MH2C_BindFacebook: IActorResponse 
  {
    	public static MessageParser<MH2C_BindFacebook> Parser { get { return _parser; } }

		private static readonly MessageParser<MH2C_BindFacebook> _parser =
            new MessageParser<MH2C_BindFacebook>(() =>
            {
                    return (MH2C_BindFacebook) MessagePool.Instance.Fetch(typeof(MH2C_BindFacebook));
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

		private M_Rewardss rewards_;
		public M_Rewardss Rewards {
			get { return rewards_; }
			set {
				rewards_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (State != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (rewards_ != null) {
				output.WriteRawTag(34);
				// WriteMessage writes a length prefix ahead of the nested bytes, which is why tag
				// 34 is field 4 with wire type 2.
				output.WriteMessage(Rewards);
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
                // Tag 738 needs two bytes, and ComputeStringSize adds the length prefix, so a
                // Message of "ok" costs 1 + 1 + 1 + 2 = 5.
                size += 1 + 1 + pb::CodedOutputStream.ComputeStringSize(Message);
            }
			if (State != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
			}
			if (rewards_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rewards);
			}
            return size;
        }
		
        public void MergeFrom(pb::CodedInputStream input) {
			state_ = 0;
			if (rewards_ != null) {
                // The old nested object is returned to the pool before the reference is dropped,
                // so the pool can hand it out again.
                MessagePool.Instance.Recycle(rewards_);
            }
			rewards_ = null;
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
					case 34: {
				        // A new M_Rewardss is created only when none exists; ReadMessage then
				        // merges the nested bytes into it.
				        if(rewards_ == null) {
                            rewards_ = new M_Rewardss();
                        }		
						input.ReadMessage(Rewards);
						break;
					}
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
