/*
 * Describes one fish in protobuf wire format. Id, Odds and ConfigId are fields 1 to 3, and State
 * is a packed list of ints in field 4. Zero scalars and an empty State are not written, and
 * CalculateSize counts the same fields. MergeFrom zeroes the scalars and empties State before
 * reading, so instances reused from MessagePool start clean.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
namespace ETHotfix
{
	[ETModel.MessageAttribute(10038)]
	public class M_FishPro : pb::IMessage, IMessage {
		private static readonly MessageParser<M_FishPro> _parser = new MessageParser<M_FishPro>(() => (M_FishPro)MessagePool.Instance.Fetch(typeof(M_FishPro)));
		public static MessageParser<M_FishPro> Parser { get { return _parser; } }
		
		private long id_;
		public long Id {
			get { return id_; }
			set {
				id_ = value;
			}
		}
		
		private int odds_;
		public int Odds {
			get { return odds_; }
			set {
				odds_ = value;
			}
		}
		
		private int configId_;
		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
			}
		}
		
		/// <summary>
		/// Tag 34 is field 4 with wire type 2, so State is written packed. An empty State writes
		/// nothing and adds 0 in CalculateSize.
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
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (Id != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (Odds != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Odds);
			}
			if (ConfigId != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(ConfigId);
			}
			state_.WriteTo(output, _repeated_state_codec);
		}
		
		public int CalculateSize() {
			int size = 0;
			if (Id != 0L) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
			}
			if (Odds != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Odds);
			}
			if (ConfigId != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			size += state_.CalculateSize(_repeated_state_codec);
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			Id = 0L;
			Odds = 0;
			ConfigId = 0;
			// This clears the current list in place, so any reference held to it is emptied as
			// well.
			State.Clear();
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
						Odds = input.ReadInt32();
						break;
					}
					case 24: {
						ConfigId = input.ReadInt32();
						break;
					}
					// State is accepted both packed (34) and as single varints under tag 32.
					// Either way, values are appended in input order after the reset above.
					case 34:
					case 32: {
						state_.AddEntriesFrom(input, _repeated_state_codec);
						break;
					}
				}
			}
		}
	}
}
