/*
 * Carries a client request with FacebookId and NickName strings plus the RpcId and ActorId routing
 * fields, and writes and reads it in protobuf wire format by hand. The static Parser takes
 * instances from MessagePool instead of allocating new ones. For that reason MergeFrom resets
 * every field before reading, so values from an earlier use never leak into the new message.
 * WriteTo and CalculateSize must agree field for field: both skip zeros and empty strings, and
 * both count two tag bytes for the routing fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    [ETModel.Message(10205)]
    public partial class C2MH_BindFacebook: IActorRequest 
  {
    	public static MessageParser<C2MH_BindFacebook> Parser { get { return _parser; } }

		private static readonly MessageParser<C2MH_BindFacebook> _parser =
            new MessageParser<C2MH_BindFacebook>(() =>
            {
                    return (C2MH_BindFacebook) MessagePool.Instance.Fetch(typeof(C2MH_BindFacebook));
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

		private string facebookId_ = "";
		public string FacebookId {
			get { return facebookId_; }
			set {
				// CheckNotNull rejects null, so WriteTo and CalculateSize can read Length without
				// a null check.
				facebookId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		private string nickName_ = "";
		public string NickName {
			get { return nickName_; }
			set {
				nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (FacebookId.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(FacebookId);
			}
            if (NickName.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(NickName);
            }
			if (RpcId != 0) {
				// Bytes 208,5 are the varint form of tag 720, which is field 90 with wire type 0;
				// that is why CalculateSize adds 1 + 1 for this field.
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
				// An RpcId of 300 takes a two-byte varint, so this adds 1 + 1 + 2 = 4.
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 1 + 1 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (FacebookId.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(FacebookId);
			}
            if (NickName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
            }
            return size;
        }
		
        public void MergeFrom(pb::CodedInputStream input) {
			facebookId_ = "";
			nickName_ = "";
			rpcId_ = 0;
			actorId_ = 0L;
		    uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						FacebookId = input.ReadString();
						break;
					}
                    case 18: {
                        NickName = input.ReadString();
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
