/*
 * Describes a set of fish as three protobuf lists: field 1 holds packed int32 indexes, and fields
 * 2 and 3 each hold nested M_Dragon_Fish messages. WriteTo and CalculateSize walk the lists in the
 * same field order, and an empty list writes nothing. MergeFrom returns old nested entries to
 * MessagePool, clears all three lists, then appends whatever the stream holds.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10051)]
public partial class M_Dragon_Die : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_Dragon_Die> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_Dragon_Die> _parser = new GoogleProtobuf.MessageParser<M_Dragon_Die>(() => {
		return (M_Dragon_Die)MessagePool.Instance.Fetch(typeof(M_Dragon_Die));
	});

	/// <summary>
	/// Tag 10 is field 1 with the length-delimited wire type, so indexes 2, 5 and 9 go out as the
	/// bytes 10, 3, 2, 5, 9.
	/// </summary>
	private static readonly GoogleProtobuf.FieldCodec<int> _repeated_normalIndex_codec = GoogleProtobuf.FieldCodec.ForInt32(10);
	private GoogleProtobuf.Collections.RepeatedField<int> normalIndex_ = new GoogleProtobuf.Collections.RepeatedField<int>();
	public GoogleProtobuf.Collections.RepeatedField<int> NormalIndex {
		get { return normalIndex_; }
		set {normalIndex_ = value;}
	}

	/// <summary>
	/// Tags 18 and 26 are fields 2 and 3 with the length-delimited wire type. Every element is
	/// written as its own tag, length and body, because messages cannot be packed.
	/// </summary>
	private static readonly GoogleProtobuf.FieldCodec<M_Dragon_Fish> _repeated_normalFishes_codec = GoogleProtobuf.FieldCodec.ForMessage(18, M_Dragon_Fish.Parser);
	private GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish> normalFishes_ = new GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish>();
	public GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish> NormalFishes {
		get { return normalFishes_; }
		set {normalFishes_ = value;}
	}

	private static readonly GoogleProtobuf.FieldCodec<M_Dragon_Fish> _repeated_wildFishes_codec = GoogleProtobuf.FieldCodec.ForMessage(26, M_Dragon_Fish.Parser);
	private GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish> wildFishes_ = new GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish>();
	public GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish> WildFishes {
		get { return wildFishes_; }
		set {wildFishes_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		normalIndex_.WriteTo(output, _repeated_normalIndex_codec);
		normalFishes_.WriteTo(output, _repeated_normalFishes_codec);
		wildFishes_.WriteTo(output, _repeated_wildFishes_codec);
	}

	public int CalculateSize() {
		int num8 = 0;
			num8 += normalIndex_.CalculateSize(_repeated_normalIndex_codec);
			num8 += normalFishes_.CalculateSize(_repeated_normalFishes_codec);
			num8 += wildFishes_.CalculateSize(_repeated_wildFishes_codec);
			return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		normalIndex_.Clear();
		for (int i = 0; i < normalFishes_.Count; i++) {
			MessagePool.Instance.Recycle(normalFishes_[i]);
		}
		normalFishes_.Clear();
		for (int i = 0; i < wildFishes_.Count; i++) {
			MessagePool.Instance.Recycle(wildFishes_[i]);
		}
		wildFishes_.Clear();

		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				// Accepting tag 8 as well as 10 lets the list read both the unpacked form (one
				// varint per tag) and the packed form. AddEntriesFrom decides from the tag which
				// form follows.
				case 8:
				case 10: {
						normalIndex_.AddEntriesFrom(input, _repeated_normalIndex_codec);
						break;
					}
				case 18: {
						normalFishes_.AddEntriesFrom(input, _repeated_normalFishes_codec);
						break;
					}
				case 26: {
						wildFishes_.AddEntriesFrom(input, _repeated_wildFishes_codec);
						break;
					}
			}
		}
	}
}
}
