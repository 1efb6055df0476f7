/*
 * Carries a list of M_Dragon_Fish entries as protobuf field 3. WriteTo encodes the list with the
 * shared codec, CalculateSize counts it the same way, and MergeFrom rebuilds it from the stream.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10053)]
public partial class M_Boss_Die : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_Boss_Die> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_Boss_Die> _parser = new GoogleProtobuf.MessageParser<M_Boss_Die>(() => {
		return (M_Boss_Die)MessagePool.Instance.Fetch(typeof(M_Boss_Die));
	});

	private static readonly GoogleProtobuf.FieldCodec<M_Dragon_Fish> _repeated_wildFishes_codec = GoogleProtobuf.FieldCodec.ForMessage(26, M_Dragon_Fish.Parser);
	private GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish> wildFishes_ = new GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish>();
	public GoogleProtobuf.Collections.RepeatedField<M_Dragon_Fish> WildFishes {
		get { return wildFishes_; }
		set {wildFishes_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		wildFishes_.WriteTo(output, _repeated_wildFishes_codec);
	}

	public int CalculateSize() {
		int num8 = 0;
			num8 += wildFishes_.CalculateSize(_repeated_wildFishes_codec);
			return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		// Before clearing, each old entry is handed back to MessagePool, so nested messages from a
		// previous use of this instance are returned rather than dropped. The list is then
		// emptied, so new entries replace the old ones instead of appending to them.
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
				case 26: {
						wildFishes_.AddEntriesFrom(input, _repeated_wildFishes_codec);
						break;
					}
			}
		}
	}
}
}
