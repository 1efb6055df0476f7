/*
 * Carries a client-to-map hit report in protobuf wire format. The fields are BulletId (1),
 * MainFishId (2), a packed list of AuxiliaryFish ids (3), RoleId (4), RpcId (90) and ActorId (94).
 * WriteTo emits them in that order and skips any zero value. CalculateSize must count the same
 * set. MergeFrom zeroes every field and empties the list before it reads, so an instance reused
 * from MessagePool starts clean.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10045)]
	public class C2M_HitFish : pb::IMessage, IActorMapMessage {
		private static readonly MessageParser<C2M_HitFish> _parser = new MessageParser<C2M_HitFish>(() => (C2M_HitFish)MessagePool.Instance.Fetch(typeof(C2M_HitFish)));
		public static MessageParser<C2M_HitFish> Parser { get { return _parser; } }
		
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
		
		private int bulletId_;
		public int BulletId {
			get { return bulletId_; }
			set {
				bulletId_ = value;
			}
		}
		
		private long mainFishId_;
		public long MainFishId {
			get { return mainFishId_; }
			set {
				mainFishId_ = value;
			}
		}
		
		/// <summary>
		/// Tag 26 is field 3 with wire type 2, so the longs are written packed: one tag, a byte
		/// length, then the varints. For example, {5, 300} takes 1 + 1 + 1 + 2 = 5 bytes, and an
		/// empty list writes nothing.
		/// </summary>
		private static readonly pb::FieldCodec<long> _repeated_auxiliaryFish_codec
			 = pb::FieldCodec.ForInt64(26);
		private RepeatedField<long> auxiliaryFish_ = new RepeatedField<long>();
		public RepeatedField<long> AuxiliaryFish {
			get { return auxiliaryFish_; }
			set {
				auxiliaryFish_ = value;
			}
		}
		
		private long roleId_;
		public long RoleId {
			get { return roleId_; }
			set {
				roleId_ = value;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (BulletId != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(BulletId);
			}
			if (MainFishId != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(MainFishId);
			}
			auxiliaryFish_.WriteTo(output, _repeated_auxiliaryFish_codec);
			if (RoleId != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(RoleId);
			}
			if (RpcId != 0) {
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
			// RpcId and ActorId each cost 2 tag bytes because field numbers 90 and 94 need a
			// two-byte varint tag. The fields numbered 1 to 4 need only one.
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (BulletId != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(BulletId);
			}
			if (MainFishId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(MainFishId);
			}
			size += auxiliaryFish_.CalculateSize(_repeated_auxiliaryFish_codec);
			if (RoleId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleId);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			BulletId = 0;
			MainFishId = 0L;
			// Clear empties the existing list in place, so a reference taken earlier through
			// AuxiliaryFish sees the emptied contents.
			AuxiliaryFish.Clear();
			RoleId = 0L;
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						BulletId = input.ReadInt32();
						break;
					}
					case 16: {
						MainFishId = input.ReadInt64();
						break;
					}
					// Both the packed form (26) and the unpacked form (24, one long per tag) are
					// accepted. AddEntriesFrom appends, so several runs in one input are joined in
					// the order they arrive.
					case 26:
					case 24: {
						auxiliaryFish_.AddEntriesFrom(input, _repeated_auxiliaryFish_codec);
						break;
					}
					case 32: {
						RoleId = input.ReadInt64();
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
