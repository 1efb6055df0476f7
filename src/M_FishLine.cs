/*
 * Describes one fish line in protobuf wire format. It has nine fields numbered 1 to 9: Id, PathId,
 * Offset, CreateTime, a repeated list of M_FishPro messages, EndTime, GroupId, Type and Speed.
 * WriteTo emits them in field-number order and skips zero or empty values. CalculateSize must
 * count exactly the same set. MergeFrom resets everything before reading and returns old fish
 * entries to MessagePool, so a pooled line carries nothing from its last use.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10039)]
	public class M_FishLine : pb::IMessage, IMessage {
		private static readonly MessageParser<M_FishLine> _parser = new MessageParser<M_FishLine>(() => (M_FishLine)MessagePool.Instance.Fetch(typeof(M_FishLine)));
		public static MessageParser<M_FishLine> Parser { get { return _parser; } }
		
		private long id_;
		public long Id {
			get { return id_; }
			set {
				id_ = value;
			}
		}
		
		private int pathId_;
		public int PathId {
			get { return pathId_; }
			set {
				pathId_ = value;
			}
		}
		
		private string offset_ = "";
		public string Offset {
			get { return offset_; }
			set {
				// Setting null throws, so Offset is never null. An empty Offset is not written and
				// reads back as "".
				offset_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		
		private long createTime_;
		public long CreateTime {
			get { return createTime_; }
			set {
				createTime_ = value;
			}
		}
		
		/// <summary>
		/// Tag 42 is field 5 with wire type 2. Each M_FishPro is a separate length-prefixed entry,
		/// created on read through M_FishPro.Parser, so the entries come from MessagePool.
		/// </summary>
		private static readonly pb::FieldCodec<M_FishPro> _repeated_fishes_codec
			 = pb::FieldCodec.ForMessage<M_FishPro>(42, M_FishPro.Parser);
		private RepeatedField<M_FishPro> fishes_ = new RepeatedField<M_FishPro>();
		public RepeatedField<M_FishPro> Fishes {
			get { return fishes_; }
			set {
				fishes_ = value;
			}
		}
		
		private long endTime_;
		public long EndTime {
			get { return endTime_; }
			set {
				endTime_ = value;
			}
		}
		
		private int groupId_;
		public int GroupId {
			get { return groupId_; }
			set {
				groupId_ = value;
			}
		}
		
		private int type_;
		public int Type {
			get { return type_; }
			set {
				type_ = value;
			}
		}
		
		private int speed_;
		public int Speed {
			get { return speed_; }
			set {
				speed_ = value;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (Id != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (PathId != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(PathId);
			}
			if (Offset.Length != 0) {
				output.WriteRawTag(26);
				output.WriteString(Offset);
			}
			if (CreateTime != 0L) {
				output.WriteRawTag(32);
				output.WriteInt64(CreateTime);
			}
			// The fish entries fall between CreateTime (4) and EndTime (6) in the written order.
			// An empty Fishes list writes nothing.
			fishes_.WriteTo(output, _repeated_fishes_codec);
			if (EndTime != 0L) {
				output.WriteRawTag(48);
				output.WriteInt64(EndTime);
			}
			if (GroupId != 0) {
				output.WriteRawTag(56);
				output.WriteInt32(GroupId);
			}
			if (Type != 0) {
				output.WriteRawTag(64);
				output.WriteInt32(Type);
			}
			if (Speed != 0) {
				output.WriteRawTag(72);
				output.WriteInt32(Speed);
			}
		}
		
		/// <summary>
		/// Every single-valued field here has a field number below 16, so its tag is one byte and
		/// each adds 1 plus the value size. For example, Speed = 300 adds 1 + 2 = 3, while a
		/// negative int32 such as Type = -1 adds 1 + 10.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (Id != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
			}
			if (PathId != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(PathId);
			}
			if (Offset.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Offset);
			}
			if (CreateTime != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateTime);
			}
			size += fishes_.CalculateSize(_repeated_fishes_codec);
			if (EndTime != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (GroupId != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
			}
			if (Type != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Speed != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Speed);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			Id = 0L;
			PathId = 0;
			Offset = "";
			CreateTime = 0L;
			// Fish messages from the previous parse go back to MessagePool before the list is
			// cleared, so they can be fetched again. Tag 42 then appends new entries in input
			// order.
			for (int i = 0; i < fishes_.Count; ++i) {
				MessagePool.Instance.Recycle(fishes_[i]);
			}
			fishes_.Clear();
			EndTime = 0L;
			GroupId = 0;
			Type = 0;
			Speed = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Id = input.ReadInt64();
						break;
					}
					case 16: {
						PathId = input.ReadInt32();
						break;
					}
					case 26: {
						Offset = input.ReadString();
						break;
					}
					case 32: {
						CreateTime = input.ReadInt64();
						break;
					}
					case 42: {
						fishes_.AddEntriesFrom(input, _repeated_fishes_codec);
						break;
					}
					case 48: {
						EndTime = input.ReadInt64();
						break;
					}
					case 56: {
						GroupId = input.ReadInt32();
						break;
					}
					case 64: {
						Type = input.ReadInt32();
						break;
					}
					case 72: {
						Speed = input.ReadInt32();
						break;
					}
				}
			}
		}
	}
}
