/*
 * Holds one bullet in protobuf wire format. It has five single-valued fields, numbered 1 to 5: Id,
 * RoleId, Direction, Pb1B1 and CreateTime. Each field needs a one-byte tag and is left out when it
 * is zero or empty. WriteTo and CalculateSize walk the same fields, so the size matches the
 * written bytes. MergeFrom resets every field to its default before reading.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10042)]
	public class M_Bullet : pb::IMessage, IMessage {
		private static readonly MessageParser<M_Bullet> _parser = new MessageParser<M_Bullet>(() => (M_Bullet)MessagePool.Instance.Fetch(typeof(M_Bullet)));
		public static MessageParser<M_Bullet> Parser { get { return _parser; } }
		
		private int id_;
		public int Id {
			get { return id_; }
			set {
				id_ = value;
			}
		}
		
		private long roleId_;
		public long RoleId {
			get { return roleId_; }
			set {
				roleId_ = value;
			}
		}
		
		private string direction_ = "";
		public string Direction {
			get { return direction_; }
			set {
				// CheckNotNull throws on null, so Direction is never null. This lets WriteTo and
				// CalculateSize read Direction.Length, and it is why MergeFrom resets the field to
				// "" rather than null.
				direction_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		
		private int pb1B1_;
		public int Pb1B1 {
			get { return pb1B1_; }
			set {
				pb1B1_ = value;
			}
		}
		
		private long createTime_;
		public long CreateTime {
			get { return createTime_; }
			set {
				createTime_ = value;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (Id != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (RoleId != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(RoleId);
			}
			// An empty Direction is omitted. For a non-empty one, ComputeStringSize counts the
			// UTF-8 bytes plus their length prefix, so "ab" costs 1 + 2 = 3, plus 1 for the tag.
			if (Direction.Length != 0) {
				output.WriteRawTag(26);
				output.WriteString(Direction);
			}
			if (Pb1B1 != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(Pb1B1);
			}
			if (CreateTime != 0L) {
				output.WriteRawTag(40);
				output.WriteInt64(CreateTime);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (Id != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
			}
			if (RoleId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleId);
			}
			if (Direction.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Direction);
			}
			if (Pb1B1 != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pb1B1);
			}
			if (CreateTime != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateTime);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			Id = 0;
			RoleId = 0L;
			Direction = "";
			Pb1B1 = 0;
			CreateTime = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown tags are skipped, so input that carries extra fields still
						// parses.
						input.SkipLastField();
						break;
					case 8: {
						Id = input.ReadInt32();
						break;
					}
					case 16: {
						RoleId = input.ReadInt64();
						break;
					}
					case 26: {
						Direction = input.ReadString();
						break;
					}
					case 32: {
						Pb1B1 = input.ReadInt32();
						break;
					}
					case 40: {
						CreateTime = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
