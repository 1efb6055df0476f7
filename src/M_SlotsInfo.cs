/*
 * Describes one slot spin result: a repeated int Result plus Multiple, Gold, JPType, JPGold and
 * IsTakeAll. It is nested inside other messages and written and read in protobuf form by hand.
 * Result uses a packed codec, so its entries go out as one length-prefixed block under tag 10.
 * MergeFrom clears the list and zeroes the scalars first, because Parser fetches instances from
 * MessagePool.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using ETModel;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ETHotfix
{
    [ETModel.Message(10201)]
    public partial class M_SlotsInfo: IMessage 
  {
    	public static MessageParser<M_SlotsInfo> Parser { get { return _parser; } }

		private static readonly MessageParser<M_SlotsInfo> _parser =
            new MessageParser<M_SlotsInfo>(() =>
            {
                    return (M_SlotsInfo) MessagePool.Instance.Fetch(typeof(M_SlotsInfo));
            });

	  	/// <summary>
	  	/// Tag 10 is field 1 with wire type 2, so the codec writes Result packed. For example, the
	  	/// values [3, 5, 7] become the tag, a length of 3, then three one-byte varints, five bytes
	  	/// in all.
	  	/// </summary>
	  	private static readonly pb::FieldCodec<int> _repeated_result_codec = pb::FieldCodec.ForInt32(10);

		private pbc::RepeatedField<int> result_ = new pbc::RepeatedField<int>();
		public pbc::RepeatedField<int> Result {
			get { return this.result_; }
			set {
				result_ = value;
			}
		}

		private int multiple_;
		public int Multiple {
			get { return multiple_; }
			set {
				multiple_ = value;
			}
		}

		private long gold_;
		public long Gold {
			get { return gold_; }
			set {
				gold_ = value;
			}
		}

		private int jPType_;
		public int JPType {
			get { return jPType_; }
			set {
				jPType_ = value;
			}
		}

		private long jPGold_;
		public long JPGold {
			get { return jPGold_; }
			set {
				jPGold_ = value;
			}
		}

		private int isTakeAll_;
		public int IsTakeAll {
			get { return isTakeAll_; }
			set {
				isTakeAll_ = value;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			// An empty Result writes nothing, so it needs no check like the scalar fields.
			result_.WriteTo(output, _repeated_result_codec);
			if (Multiple != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Multiple);
			}
			if (Gold != 0L) {
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			if (JPType != 0) {
				output.WriteRawTag(32);
				output.WriteInt32(JPType);
			}
			if (JPGold != 0L) {
				output.WriteRawTag(40);
				output.WriteInt64(JPGold);
			}
			if (IsTakeAll != 0) {
				output.WriteRawTag(48);
				output.WriteInt32(IsTakeAll);
			}
        }
        public int CalculateSize() {
			int size = 0;
			// This uses the same codec as WriteTo, so the packed tag and length prefix are
			// counted; an empty list adds 0.
			size += result_.CalculateSize(_repeated_result_codec);
			if (Multiple != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Multiple);
			}
			if (Gold != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (JPType != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(JPType);
			}
			if (JPGold != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(JPGold);
			}
			if (IsTakeAll != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsTakeAll);
			}
            return size;
        }
		
        public void MergeFrom(pb::CodedInputStream input) {
			result_.Clear();
			multiple_ = 0;
			gold_ = 0L;
			jPType_ = 0;
			jPGold_ = 0L;
			isTakeAll_ = 0;
		    uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					// Both the packed tag 10 and the unpacked tag 8 are accepted. AddEntriesFrom
					// appends values either way, which is why the list is cleared before the loop.
					case 10:
					case 8: {
						result_.AddEntriesFrom(input, _repeated_result_codec);
						break;
					}
					case 16: {
						Multiple = input.ReadInt32();
						break;
					}
					case 24: {
						Gold = input.ReadInt64();
						break;
					}
					case 32: {
						JPType = input.ReadInt32();
						break;
					}
					case 40: {
						JPGold = input.ReadInt64();
						break;
					}
					case 48: {
						IsTakeAll = input.ReadInt32();
						break;
					}
				}
			}
        }
  }
}
