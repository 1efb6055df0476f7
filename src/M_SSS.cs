/*
 * Carries one fish record in protobuf wire format. The fields are FishId (1), Fishtype (2), Gold
 * (3), a packed State list of ints (4) and Type (5). WriteTo and CalculateSize handle the same
 * fields in the same order, and both skip zero values and an empty State. MergeFrom resets all
 * five fields before reading the tags.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10040)]
	public class M_SSS : pb::IMessage, IMessage {
		private static readonly MessageParser<M_SSS> _parser = new MessageParser<M_SSS>(() => (M_SSS)MessagePool.Instance.Fetch(typeof(M_SSS)));
		public static MessageParser<M_SSS> Parser { get { return _parser; } }
		
		private long fishId_;
		public long FishId {
			get { return fishId_; }
			set {
				fishId_ = value;
			}
		}
		
		private int fishtype_;
		public int Fishtype {
			get { return fishtype_; }
			set {
				fishtype_ = value;
			}
		}
		
		private long gold_;
		public long Gold {
			get { return gold_; }
			set {
				gold_ = value;
			}
		}
		
		/// <summary>
		/// Tag 34 is field 4 with wire type 2, so State is written as one tag, a byte length, then
		/// the varints. For example, {1, 2} takes 1 + 1 + 2 = 4 bytes.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_state_codec
			 = pb::FieldCodec.ForInt32(34);
		private RepeatedField<int> state_ = new RepeatedField<int>();
		public RepeatedField<int> State {
			get { return state_; }
			set {
				state_ = value;
			}
		}
		
		private int type_;
		public int Type {
			get { return type_; }
			set {
				type_ = value;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (FishId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(FishId);
			}
			if (Fishtype != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Fishtype);
			}
			if (Gold != 0L) {
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			state_.WriteTo(output, _repeated_state_codec);
			// Type (field 5) is written after the packed State, and a zero Type is left out.
			if (Type != 0) {
				output.WriteRawTag(40);
				output.WriteInt32(Type);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (FishId != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(FishId);
			}
			if (Fishtype != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fishtype);
			}
			if (Gold != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
			}
			size += state_.CalculateSize(_repeated_state_codec);
			if (Type != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}
		
		/// <summary>
		/// Clearing State empties the existing list rather than replacing it.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			FishId = 0L;
			Fishtype = 0;
			Gold = 0L;
			State.Clear();
			Type = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						FishId = input.ReadInt64();
						break;
					}
					case 16: {
						Fishtype = input.ReadInt32();
						break;
					}
					case 24: {
						Gold = input.ReadInt64();
						break;
					}
					// Both the packed form (34) and the single-value form (32) feed the same list.
					// Several runs in one input are appended, not replaced.
					case 34:
					case 32: {
						state_.AddEntriesFrom(input, _repeated_state_codec);
						break;
					}
					case 40: {
						Type = input.ReadInt32();
						break;
					}
				}
			}
		}
	}
}
