/*
 * Pairs an id with a gold amount in protobuf fields 1 and 2, both varint int64. A zero value is
 * not written, and it reads back as zero because MergeFrom resets both fields first.
 */
using ETModel;
using GoogleProtobuf=Google.Protobuf;
namespace ETHotfix {
[ETModel.Message(10047)]
public partial class M_FishDieGold : GoogleProtobuf.IMessage, IMessage {
	public static GoogleProtobuf.MessageParser<M_FishDieGold> Parser{
		get{ return _parser; }
	}
	private static readonly GoogleProtobuf.MessageParser<M_FishDieGold> _parser = new GoogleProtobuf.MessageParser<M_FishDieGold>(() => {
		return (M_FishDieGold)MessagePool.Instance.Fetch(typeof(M_FishDieGold));
	});

	private long id_;
	public long Id {
		get { return id_; }
		set {id_ = value;}
	}

	private long gold_;
	public long Gold {
		get { return gold_; }
		set {gold_ = value;}
	}

	public void WriteTo(GoogleProtobuf.CodedOutputStream output) {
		if (Id != 0L) {
			output.WriteRawTag(8);
			output.WriteInt64(Id);
		}
		if (Gold != 0L) {
			output.WriteRawTag(16);
			output.WriteInt64(Gold);
		}
	}

	/// <summary>
	/// Each field costs one tag byte plus its varint. For Id 5 and Gold 300 that is 1+1 plus 1+2,
	/// so 5 bytes; a negative value takes ten varint bytes.
	/// </summary>
	public int CalculateSize() {
		int num8 = 0;
			if (Id != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			if (Gold != 0L) {
				num8 += 1 + GoogleProtobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			return num8;
	}

	public void MergeFrom(GoogleProtobuf.CodedInputStream input) {
		id_ = 0L;
		gold_ = 0L;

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
						Gold = input.ReadInt64();
						break;
					}
			}
		}
	}
}
}
