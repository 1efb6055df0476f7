/*
 * Carries a map-to-client fire notice with the same wire layout as the request: an M_Bullet in
 * field 1, RpcId in field 90 and ActorId in field 94. Zero or null fields are not written and read
 * back as their defaults. MergeFrom resets all three fields before it reads, so a pooled instance
 * from Parser carries no earlier bullet or ids.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10044)]
	public class M2C_Fire : pb::IMessage, IActorMessage {
		private static readonly MessageParser<M2C_Fire> _parser = new MessageParser<M2C_Fire>(() => (M2C_Fire)MessagePool.Instance.Fetch(typeof(M2C_Fire)));
		public static MessageParser<M2C_Fire> Parser { get { return _parser; } }
		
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
				// Tag 720 is field 90 with wire type 0, and its varint takes two bytes: 0x50 + 5 ×
				// 128. Tag 752 below (240, 5) is field 94, computed the same way.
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
			// The old bullet is recycled into MessagePool before the reference is cleared.
			if (bullet_ != null) {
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
						// A bullet is created only when none is held. Repeated field-1 entries
						// then reuse that one object, and each M_Bullet.MergeFrom reset makes the
						// last entry win.
						if (bullet_ == null) {
							bullet_ = new M_Bullet();
						}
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
