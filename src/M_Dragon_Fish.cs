/*
 * Wraps one packed int32 list, Fishes, as protobuf field 1, and serves as the element type of the
 * lists in M_Dragon_Die and M_Boss_Die.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10052)]
public partial class M_Dragon_Fish : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_Dragon_Fish> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_Dragon_Fish> _parser = new GoogleProtobuf.MessageParser<M_Dragon_Fish>(() => {
		return (M_Dragon_Fish)MessagePool.Instance.Fetch(typeof(M_Dragon_Fish));
	});

	private static readonly GoogleProtobuf.FieldCodec<int> _repeated_fishes_codec = GoogleProtobuf.FieldCodec.ForInt32(10);
	private GoogleProtobuf.Collections.RepeatedField<int> fishes_ = new GoogleProtobuf.Collections.RepeatedField<int>();
	public GoogleProtobuf.Collections.RepeatedField<int> Fishes {
		get { return fishes_; }
		set {fishes_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		fishes_.WriteTo(output, _repeated_fishes_codec);
	}

	public int CalculateSize() {
		int num8 = 0;
			num8 += fishes_.CalculateSize(_repeated_fishes_codec);
			return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		// Only this list is cleared, because the message holds no nested pooled objects to
		// recycle. With an empty stream, ReadTag returns 0 at once and Fishes stays empty.
		fishes_.Clear();

		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				// Tag 8 brings unpacked varint entries and tag 10 brings packed ones; both add to
				// the same list.
				case 8:
				case 10: {
						fishes_.AddEntriesFrom(input, _repeated_fishes_codec);
						break;
					}
			}
		}
	}
}
}
