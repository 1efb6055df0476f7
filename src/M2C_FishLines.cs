/*
 * Carries a map-to-client batch of M_FishLine messages as repeated field 1, together with RpcId
 * (90) and ActorId (94). Each line is written as its own tagged, length-prefixed entry. On
 * parsing, entries are appended in input order. MergeFrom first hands the lines from any previous
 * parse back to MessagePool, then empties the list and zeroes the ids.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10041)]
	public class M2C_FishLines : pb::IMessage, IActorMessage {
		private static readonly MessageParser<M2C_FishLines> _parser = new MessageParser<M2C_FishLines>(() => (M2C_FishLines)MessagePool.Instance.Fetch(typeof(M2C_FishLines)));
		public static MessageParser<M2C_FishLines> Parser { get { return _parser; } }
		
		/// <summary>
		/// Tag 10 is field 1 with wire type 2. Entries are built on read through M_FishLine.Parser,
		/// whose factory takes instances from MessagePool.
		/// </summary>
		private static readonly pb::FieldCodec<M_FishLine> _repeated_lines_codec
			 = pb::FieldCodec.ForMessage<M_FishLine>(10, M_FishLine.Parser);
		private RepeatedField<M_FishLine> lines_ = new RepeatedField<M_FishLine>();
		public RepeatedField<M_FishLine> Lines {
			get { return lines_; }
			set {
				lines_ = value;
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
			lines_.WriteTo(output, _repeated_lines_codec);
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
			if (RpcId != 0) {
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L) {
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			size += lines_.CalculateSize(_repeated_lines_codec);
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			// The old lines are returned to the pool before Clear drops the references, which
			// pairs with the pooled fetch done by the codec. An empty list skips the loop.
			for (int i = 0; i < lines_.Count; ++i) {
				MessagePool.Instance.Recycle(lines_[i]);
			}
			lines_.Clear();
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						lines_.AddEntriesFrom(input, _repeated_lines_codec);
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
