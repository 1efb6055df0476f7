/*
 * Carries a client-to-map fire request in protobuf wire format: a nested M_Bullet as field 1, plus
 * RpcId as field 90 and ActorId as field 94. WriteTo, CalculateSize and MergeFrom must use the
 * same tags, and they must change together. A zero or null field is left off the wire, so it reads
 * back as 0 or null. Parser gets its instances from MessagePool. Because of that, MergeFrom clears
 * every field before it reads.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10043)]
	public class C2M_Fire : pb::IMessage, IActorMapMessage {
		private static readonly MessageParser<C2M_Fire> _parser = new MessageParser<C2M_Fire>(() => (C2M_Fire)MessagePool.Instance.Fetch(typeof(C2M_Fire)));
		public static MessageParser<C2M_Fire> Parser { get { return _parser; } }
		
		private M_Bullet bullet_ = null;
		public M_Bullet Bullet {
			get { return bullet_; }
			set {
				bullet_ = value;
			}
		}
		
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
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (bullet_ != null) {
				output.WriteRawTag(10);
				output.WriteMessage(Bullet);
			}
			if (RpcId != 0) {
				// The bytes 208, 5 are the varint of tag 720, which is field 90 with wire type 0:
				// 0x50 + 5 × 128 = 720. This two-byte tag is why CalculateSize adds 2 for RpcId.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L) {
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (bullet_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bullet);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			if (bullet_ != null) {
				// The previous bullet goes back to the pool before its reference is dropped, so a
				// reused request does not hold on to it.
				MessagePool.Instance.Recycle(bullet_);
			}
			bullet_ = null;
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						if (bullet_ == null) {
							bullet_ = new M_Bullet();
						}
						// ReadMessage runs M_Bullet.MergeFrom, which resets its fields first, so a
						// later field-1 entry replaces an earlier one.
						input.ReadMessage(bullet_);
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 752: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
